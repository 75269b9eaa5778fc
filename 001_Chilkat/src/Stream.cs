/*
 * Wraps a reference-counted native stream object behind the handle m_impl and exposes its settings
 * and counters as properties, plus six progress and data events. Each constructor takes its own
 * reference with ClsStream.CkAddRef. LoadTaskCaller can later swap in a different native object
 * obtained from a Task and release the old one. Native-backed property accessors take m_lockImpl,
 * return false or 0 when the handle is zero, forward to ClsStream or Base, and call GC.KeepAlive
 * so the wrapper cannot be finalized mid-call. Event handlers live in plain delegate fields that
 * add and remove update under a lock on this, and the raise and Fire methods invoke a snapshot of
 * them.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
namespace Chilkat {
    public partial class Stream : IDisposable {
        /// <summary>
        /// Guards m_impl in every property accessor that reaches native code and in
        /// LoadTaskCaller's swap. It is separate from the lock on this used by event add and
        /// remove, so subscribing never waits on a property call.
        /// </summary>
        private object m_lockImpl;
        /// <summary>
        /// Native object handle. IntPtr.Zero means there is no native object: getters then return
        /// false or 0 and setters do nothing. While the handle is nonzero, the wrapper holds a
        /// reference on it taken by CkAddRef.
        /// </summary>
        private IntPtr m_impl;
        /// <summary>
        /// Subscriber lists for the six events, one field per event. Each is null until the first
        /// handler is added and becomes null again when the last is removed, which is why every
        /// invoke path checks for null.
        /// </summary>
        private AbortCheckEventHandler m_OnAbortCheck;
        private PercentDoneEventHandler m_OnPercentDone;
        private ProgressInfoEventHandler m_OnProgressInfo;
        private TextDataEventHandler m_OnTextData;
        private BinaryDataEventHandler m_OnBinaryData;
        private TaskCompletedEventHandler m_OnTaskCompleted;
        /// <summary>
        /// Adopts an existing native object. The extra CkAddRef gives this wrapper a reference
        /// separate from whatever reference the caller holds. A null pointer yields an empty
        /// wrapper whose properties return defaults. Base.CallerId is set to 864, the same value
        /// the parameterless constructor writes.
        /// </summary>
        public unsafe Stream(void* impl) {
            m_impl = (IntPtr)impl;
            m_lockImpl = new object();
            if (m_impl != IntPtr.Zero) {
                ClsStream.CkAddRef(m_impl);
            }
            Base.CallerId = 864;
            // GC.KeepAlive keeps this wrapper reachable up to this point, so its finalizer cannot
            // run before the handle work above finishes. The same call follows each native access
            // below for the same reason.
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Creates a fresh native object with CkCreate and takes a reference on it. If creation
        /// returns IntPtr.Zero, no exception is thrown; the wrapper stays empty and every accessor
        /// falls back to its default.
        /// </summary>
        public Stream() {
            m_lockImpl = new object();
            m_impl = ClsStream.CkCreate();
            if (m_impl != IntPtr.Zero) {
                ClsStream.CkAddRef(m_impl);
            }
            Base.CallerId = 864;
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Runs only if Dispose() was never called, because Dispose() suppresses finalization. It
        /// passes false, so Dispose(bool) takes the FinalizeImpl branch.
        /// </summary>
        ~Stream() {
            Dispose(false);
        }
        /// <summary>
        /// Returns the raw handle without locking or adding a reference, so the pointer is backed
        /// only by this wrapper's own reference. A caller that keeps it must not let LoadTaskCaller
        /// run on this wrapper meanwhile, because that swap releases the old object.
        /// </summary>
        public unsafe void* getImpl() {
            return m_impl;
        }
        /// <summary>
        /// The getter returns true whatever was assigned, and the setter stores nothing. The raise
        /// and Fire methods below do not consult this flag.
        /// </summary>
        public bool EnableEvents {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return true; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { }
        }
        /// <summary>
        /// Add and remove are Synchronized, which locks on this instance. Two threads subscribing
        /// at once therefore cannot lose a handler between reading the field and writing the
        /// combined delegate. The other five events repeat this pattern over their own fields.
        /// </summary>
        public event AbortCheckEventHandler OnAbortCheck {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_OnAbortCheck = (AbortCheckEventHandler)System.Delegate.Combine(m_OnAbortCheck, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove drops the last matching occurrence of the handler. If the
                // handler was never added, it returns the list as it was, so the field is
                // unchanged.
                m_OnAbortCheck = (AbortCheckEventHandler)System.Delegate.Remove(m_OnAbortCheck, value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Copies the field into a local before the null check, so a concurrent removal of the last
        /// handler cannot null the field between the check and the call. The list invoked is the
        /// one present at the copy. FireAbortCheck does the same work publicly.
        /// </summary>
        [SpecialName]
        protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1) {
            AbortCheckEventHandler handler = m_OnAbortCheck;
            if (handler != null) {
                handler(value0, value1);
            }
        }
        /// <summary>
        /// Same snapshot-and-invoke body as raise_OnAbortCheck, but callable from outside the
        /// class. Handlers run synchronously on the calling thread in subscription order. An
        /// exception from one handler propagates to the caller and skips the handlers after it.
        /// </summary>
        public void FireAbortCheck(object sender, AbortCheckEventArgs args) {
            AbortCheckEventHandler handler = m_OnAbortCheck;
            if (handler != null) {
                handler(sender, args);
            }
        }
        /// <summary>
        /// Same synchronized combine and remove as OnAbortCheck, applied to m_OnPercentDone.
        /// </summary>
        public event PercentDoneEventHandler OnPercentDone {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_OnPercentDone = (PercentDoneEventHandler)System.Delegate.Combine(m_OnPercentDone, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_OnPercentDone = (PercentDoneEventHandler)System.Delegate.Remove(m_OnPercentDone, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1) {
            PercentDoneEventHandler handler = m_OnPercentDone;
            if (handler != null) {
                handler(value0, value1);
            }
        }
        /// <summary>
        /// Invokes the snapshot of m_OnPercentDone with the given sender and args; with no
        /// subscribers it returns without doing anything.
        /// </summary>
        public void FirePercentDone(object sender, PercentDoneEventArgs args) {
            PercentDoneEventHandler handler = m_OnPercentDone;
            if (handler != null) {
                handler(sender, args);
            }
        }
        /// <summary>
        /// Same pattern over m_OnProgressInfo; adding the same handler twice makes it run twice per
        /// raise.
        /// </summary>
        public event ProgressInfoEventHandler OnProgressInfo {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_OnProgressInfo = (ProgressInfoEventHandler)System.Delegate.Combine(m_OnProgressInfo, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_OnProgressInfo = (ProgressInfoEventHandler)System.Delegate.Remove(m_OnProgressInfo, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1) {
            ProgressInfoEventHandler handler = m_OnProgressInfo;
            if (handler != null) {
                handler(value0, value1);
            }
        }
        public void FireProgressInfo(object sender, ProgressInfoEventArgs args) {
            ProgressInfoEventHandler handler = m_OnProgressInfo;
            if (handler != null) {
                handler(sender, args);
            }
        }
        /// <summary>
        /// Same pattern over m_OnTextData.
        /// </summary>
        public event TextDataEventHandler OnTextData {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_OnTextData = (TextDataEventHandler)System.Delegate.Combine(m_OnTextData, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_OnTextData = (TextDataEventHandler)System.Delegate.Remove(m_OnTextData, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected void raise_OnTextData(object value0, TextDataEventArgs value1) {
            TextDataEventHandler handler = m_OnTextData;
            if (handler != null) {
                handler(value0, value1);
            }
        }
        public void FireTextData(object sender, TextDataEventArgs args) {
            TextDataEventHandler handler = m_OnTextData;
            if (handler != null) {
                handler(sender, args);
            }
        }
        /// <summary>
        /// Same pattern over m_OnBinaryData.
        /// </summary>
        public event BinaryDataEventHandler OnBinaryData {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_OnBinaryData = (BinaryDataEventHandler)System.Delegate.Combine(m_OnBinaryData, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_OnBinaryData = (BinaryDataEventHandler)System.Delegate.Remove(m_OnBinaryData, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1) {
            BinaryDataEventHandler handler = m_OnBinaryData;
            if (handler != null) {
                handler(value0, value1);
            }
        }
        /// <summary>
        /// Like the other Fire methods, it passes the args object to each handler unchanged, so a
        /// handler sees any change an earlier handler made to it.
        /// </summary>
        public void FireBinaryData(object sender, BinaryDataEventArgs args) {
            BinaryDataEventHandler handler = m_OnBinaryData;
            if (handler != null) {
                handler(sender, args);
            }
        }
        /// <summary>
        /// Same pattern over m_OnTaskCompleted.
        /// </summary>
        public event TaskCompletedEventHandler OnTaskCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_OnTaskCompleted = (TaskCompletedEventHandler)System.Delegate.Combine(m_OnTaskCompleted, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_OnTaskCompleted = (TaskCompletedEventHandler)System.Delegate.Remove(m_OnTaskCompleted, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1) {
            TaskCompletedEventHandler handler = m_OnTaskCompleted;
            if (handler != null) {
                handler(value0, value1);
            }
        }
        public void FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
            TaskCompletedEventHandler handler = m_OnTaskCompleted;
            if (handler != null) {
                handler(sender, args);
            }
        }
        /// <summary>
        /// Both accessors hold m_lockImpl, so a set from one thread waits while another thread is
        /// inside any property call on this wrapper. With no native object, the setter does nothing
        /// and the getter reports false.
        /// </summary>
        public bool AbortCurrent {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return false;
                    }
                    bool retVal = ClsStream.CkGetAbortCurrent(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                lock (m_lockImpl) {
                    if (m_impl != IntPtr.Zero) {
                        ClsStream.CkSetAbortCurrent(m_impl, value);
                        GC.KeepAlive(this);
                    }
                }
            }
        }
        /// <summary>
        /// Read-only and not cached; each read asks the native object again.
        /// </summary>
        public bool CanRead {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return false;
                    }
                    bool retVal = ClsStream.CkGetCanRead(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
        }
        public bool CanWrite {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return false;
                    }
                    bool retVal = ClsStream.CkGetCanWrite(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
        }
        public bool DataAvailable {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return false;
                    }
                    bool retVal = ClsStream.CkGetDataAvailable(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
        }
        /// <summary>
        /// The value is forwarded unchecked, so zero or negative values reach the native object as
        /// given. An empty wrapper reads back 0 even right after a set.
        /// </summary>
        public int DefaultChunkSize {
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return 0;
                    }
                    int retVal = ClsStream.CkGetDefaultChunkSize(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
            set {
                lock (m_lockImpl) {
                    if (m_impl != IntPtr.Zero) {
                        ClsStream.CkSetDefaultChunkSize(m_impl, value);
                        GC.KeepAlive(this);
                    }
                }
            }
        }
        public bool EndOfStream {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return false;
                    }
                    bool retVal = ClsStream.CkGetEndOfStream(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
        }
        /// <summary>
        /// Reads and writes go through Base helpers rather than ClsStream, with the same handle and
        /// the same lock-and-zero-check guard.
        /// </summary>
        public int HeartbeatMs {
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return 0;
                    }
                    int retVal = Base.GetHeartbeatMs(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
            set {
                lock (m_lockImpl) {
                    if (m_impl != IntPtr.Zero) {
                        Base.SetHeartbeatMs(m_impl, value);
                        GC.KeepAlive(this);
                    }
                }
            }
        }
        public bool IsWriteClosed {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return false;
                    }
                    bool retVal = ClsStream.CkGetIsWriteClosed(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
        }
        /// <summary>
        /// Also routed through Base. An empty wrapper reads false here, which looks the same as a
        /// failure reported by a native object.
        /// </summary>
        public bool LastMethodSuccess {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return false;
                    }
                    bool retVal = Base.GetLastMethodSuccess(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                lock (m_lockImpl) {
                    if (m_impl != IntPtr.Zero) {
                        Base.SetLastMethodSuccess(m_impl, value);
                        GC.KeepAlive(this);
                    }
                }
            }
        }
        /// <summary>
        /// A 64-bit value. Length32 below has its own native getter and setter instead of casting
        /// this one, so this wrapper performs no truncation between the two.
        /// </summary>
        public long Length {
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return 0;
                    }
                    long retVal = ClsStream.CkGetLength(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
            set {
                lock (m_lockImpl) {
                    if (m_impl != IntPtr.Zero) {
                        ClsStream.CkSetLength(m_impl, value);
                        GC.KeepAlive(this);
                    }
                }
            }
        }
        public int Length32 {
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return 0;
                    }
                    int retVal = ClsStream.CkGetLength32(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
            set {
                lock (m_lockImpl) {
                    if (m_impl != IntPtr.Zero) {
                        ClsStream.CkSetLength32(m_impl, value);
                        GC.KeepAlive(this);
                    }
                }
            }
        }
        /// <summary>
        /// NumReceived and NumSent are read-only counters with no setter here. Their values can
        /// only change through the native object.
        /// </summary>
        public long NumReceived {
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return 0;
                    }
                    long retVal = ClsStream.CkGetNumReceived(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
        }
        public long NumSent {
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return 0;
                    }
                    long retVal = ClsStream.CkGetNumSent(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
        }
        /// <summary>
        /// An integer code passed through unchanged. Since 0 is also returned when there is no
        /// native object, a 0 alone does not show that a native object reported it.
        /// </summary>
        public int ReadFailReason {
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return 0;
                    }
                    int retVal = ClsStream.CkGetReadFailReason(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
        }
        /// <summary>
        /// Forwarded without range checks; ReadTimeoutMs and WriteTimeoutMs accept any int,
        /// including negatives.
        /// </summary>
        public int ReadTimeoutMs {
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return 0;
                    }
                    int retVal = ClsStream.CkGetReadTimeoutMs(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
            set {
                lock (m_lockImpl) {
                    if (m_impl != IntPtr.Zero) {
                        ClsStream.CkSetReadTimeoutMs(m_impl, value);
                        GC.KeepAlive(this);
                    }
                }
            }
        }
        /// <summary>
        /// Stored only on the native object. An empty wrapper silently drops the set and reads
        /// false.
        /// </summary>
        public bool SinkFileAppend {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return false;
                    }
                    bool retVal = ClsStream.CkGetSinkFileAppend(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                lock (m_lockImpl) {
                    if (m_impl != IntPtr.Zero) {
                        ClsStream.CkSetSinkFileAppend(m_impl, value);
                        GC.KeepAlive(this);
                    }
                }
            }
        }
        /// <summary>
        /// SourceFilePart and SourceFilePartSize are independent int pass-throughs. This wrapper
        /// neither validates them nor relates one to the other.
        /// </summary>
        public int SourceFilePart {
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return 0;
                    }
                    int retVal = ClsStream.CkGetSourceFilePart(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
            set {
                lock (m_lockImpl) {
                    if (m_impl != IntPtr.Zero) {
                        ClsStream.CkSetSourceFilePart(m_impl, value);
                        GC.KeepAlive(this);
                    }
                }
            }
        }
        public int SourceFilePartSize {
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return 0;
                    }
                    int retVal = ClsStream.CkGetSourceFilePartSize(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
            set {
                lock (m_lockImpl) {
                    if (m_impl != IntPtr.Zero) {
                        ClsStream.CkSetSourceFilePartSize(m_impl, value);
                        GC.KeepAlive(this);
                    }
                }
            }
        }
        /// <summary>
        /// Pass-through flag held by the native object; reads false without one.
        /// </summary>
        public bool StringBom {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return false;
                    }
                    bool retVal = ClsStream.CkGetStringBom(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                lock (m_lockImpl) {
                    if (m_impl != IntPtr.Zero) {
                        ClsStream.CkSetStringBom(m_impl, value);
                        GC.KeepAlive(this);
                    }
                }
            }
        }
        /// <summary>
        /// Same zero ambiguity as ReadFailReason: 0 can mean either a native code of 0 or no native
        /// object.
        /// </summary>
        public int WriteFailReason {
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return 0;
                    }
                    int retVal = ClsStream.CkGetWriteFailReason(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
        }
        /// <summary>
        /// Paired with ReadTimeoutMs. Setting one leaves the other as it was.
        /// </summary>
        public int WriteTimeoutMs {
            get {
                lock (m_lockImpl) {
                    if (m_impl == IntPtr.Zero) {
                        return 0;
                    }
                    int retVal = ClsStream.CkGetWriteTimeoutMs(m_impl);
                    GC.KeepAlive(this);
                    return retVal;
                }
            }
            set {
                lock (m_lockImpl) {
                    if (m_impl != IntPtr.Zero) {
                        ClsStream.CkSetWriteTimeoutMs(m_impl, value);
                        GC.KeepAlive(this);
                    }
                }
            }
        }
        /// <summary>
        /// Points this wrapper at the native object that the task returns for the constant 35. It
        /// returns false without touching m_impl when the task is null, the task's handle is zero,
        /// or the task yields no object, so the current native object stays in place on every
        /// failure.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool LoadTaskCaller(Task task) {
            if (task is null) { return false; }
            IntPtr implTask = (IntPtr)task.getImpl();
            if (implTask== IntPtr.Zero) { GC.KeepAlive(this); return false; }
            IntPtr retImpl = ClsTask.CkTask_getTaskSpecificObject(implTask, 35);
            if (retImpl == IntPtr.Zero) { GC.KeepAlive(this); return false; }
            // The old handle is released only after a new one has been obtained, so a failed load
            // never leaves the wrapper empty. The zero check skips the release when the wrapper
            // never had a native object. The swap holds m_lockImpl, as every property does while
            // it uses the handle, so the old object is never released under a reader.
            lock (m_lockImpl) {
                if (m_impl != IntPtr.Zero) {
                    ClsStream.CkRelease(m_impl);
                }
                // Takes this wrapper's own reference on the new object, matching the CkRelease
                // that a later swap performs on it.
                ClsStream.CkAddRef(retImpl);
                m_impl = retImpl;
            }
            return true;
        }
        /// <summary>
        /// Virtual, so a derived class can extend cleanup. A true argument comes from Dispose() and
        /// selects DestroyImpl; false comes from the finalizer and selects FinalizeImpl.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) 
        {
            if (disposing) {
                DestroyImpl();
            }
            else {
                FinalizeImpl();
            }
        }
        /// <summary>
        /// Calls Dispose(true) before suppressing finalization, so the FinalizeImpl branch does not
        /// run after DestroyImpl for this object. If Dispose(true) throws, SuppressFinalize is
        /// skipped and the finalizer can still run later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Signatures for the six events. Each takes the sender and an args object of the matching
        /// type, and the raise and Fire methods pass both through unchanged.
        /// </summary>
        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
    }
}

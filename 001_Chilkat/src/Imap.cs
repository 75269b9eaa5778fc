/*
 * Wraps a native ClsImap object held in m_impl and exposes its settings and read-only values as
 * properties, each forwarding to one Module1 function. Every property except EnableEvents reads
 * m_impl into a local once. When that local is null, getters fall back to false, 0 or 0u and
 * setters do nothing; otherwise the property calls GC.KeepAlive(this) after the native call. Six
 * events are stored as multicast delegate fields that change only through synchronized add and
 * remove accessors, and the raise_ and Fire methods invoke the handlers attached at that moment.
 * Disposal sends an explicit Dispose to ReleaseManaged and finalization to ReleaseUnmanaged.
 */
namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;

    public partial class Imap : IDisposable {

        /// <summary>
        /// Handler signatures for the six events declared below; each one receives a sender object
        /// and an args type specific to that event.
        /// </summary>
        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);

        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);

        private object m_lockImpl;

        /// <summary>
        /// Native object behind every property; each accessor copies it into a local once. When it
        /// is null, getters return false, 0 or 0u and setters skip the call.
        /// </summary>
        private unsafe ClsImap* m_impl;

        /// <summary>
        /// Returns the stored pointer as is, with no Module1 call and no null check, so callers
        /// must handle a null result themselves.
        /// </summary>
        public unsafe void* getImpl() {
            return m_impl;
        }

        public bool EnableEvents {
            get {
                return true;
            }
            set {
            }
        }

        /// <summary>
        /// All AbortCheck subscribers combined into one multicast delegate. It is null while nobody
        /// is subscribed, because removing the last handler makes Delegate.Remove return null.
        /// </summary>
        private AbortCheckEventHandler m_abortCheck;

        public event AbortCheckEventHandler OnAbortCheck {
            // Synchronized takes a lock on this instance, so two threads adding or removing at
            // once cannot both start from the same old delegate and lose one change.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                // Delegate.Combine appends value to the invocation list; combining with a null
                // field yields value itself. Subscribing the same handler twice adds it twice, so
                // it then runs twice per raise.
                m_abortCheck = (AbortCheckEventHandler) Delegate.Combine(m_abortCheck, value);
                // Keeps the wrapper reachable until the field update has finished.
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove drops the last occurrence of value; removing a handler that was
                // never added leaves the field unchanged.
                m_abortCheck = (AbortCheckEventHandler) Delegate.Remove(m_abortCheck, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Reads the field into a local before the null check, so a handler removed by another
        /// thread in between cannot lead to invoking null. Attached handlers run synchronously on
        /// the calling thread, in the order they were added.
        /// </summary>
        protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1) {
            AbortCheckEventHandler c = m_abortCheck;
            if (c != null) {
                // An exception thrown by one handler stops the rest of the chain and propagates to
                // whoever raised the event.
                c(value0, value1);
            }
        }

        /// <summary>
        /// Same logic as raise_OnAbortCheck but public, so code outside the class can raise the
        /// event and choose the sender.
        /// </summary>
        public void FireAbortCheck(object sender, AbortCheckEventArgs args) {
            AbortCheckEventHandler c = m_abortCheck;
            if (c != null) {
                c(sender, args);
            }
        }

        /// <summary>
        /// Subscribers for OnPercentDone, kept as one combined delegate like m_abortCheck and null
        /// when empty.
        /// </summary>
        private PercentDoneEventHandler m_percentDone;

        public event PercentDoneEventHandler OnPercentDone {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                // Combined under the same instance lock as the other event accessors, so updates
                // to different events also wait on each other.
                m_percentDone = (PercentDoneEventHandler) Delegate.Combine(m_percentDone, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_percentDone = (PercentDoneEventHandler) Delegate.Remove(m_percentDone, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Snapshot, then invoke, as in raise_OnAbortCheck; with no subscribers the call does
        /// nothing.
        /// </summary>
        protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1) {
            PercentDoneEventHandler c = m_percentDone;
            if (c != null) {
                c(value0, value1);
            }
        }

        /// <summary>
        /// Public twin of raise_OnPercentDone with identical behavior.
        /// </summary>
        public void FirePercentDone(object sender, PercentDoneEventArgs args) {
            PercentDoneEventHandler c = m_percentDone;
            if (c != null) {
                c(sender, args);
            }
        }

        /// <summary>
        /// Subscribers for OnProgressInfo; null when nobody is attached.
        /// </summary>
        private ProgressInfoEventHandler m_progressInfo;

        public event ProgressInfoEventHandler OnProgressInfo {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_progressInfo = (ProgressInfoEventHandler) Delegate.Combine(m_progressInfo, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_progressInfo = (ProgressInfoEventHandler) Delegate.Remove(m_progressInfo, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Does nothing when m_progressInfo is null; handlers attached later are not seen by a call
        /// already in progress.
        /// </summary>
        protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1) {
            ProgressInfoEventHandler c = m_progressInfo;
            if (c != null) {
                c(value0, value1);
            }
        }

        /// <summary>
        /// Public route to the same invocation as raise_OnProgressInfo, letting callers supply any
        /// sender.
        /// </summary>
        public void FireProgressInfo(object sender, ProgressInfoEventArgs args) {
            ProgressInfoEventHandler c = m_progressInfo;
            if (c != null) {
                c(sender, args);
            }
        }

        /// <summary>
        /// Subscribers for OnTextData, managed by the same synchronized accessors pattern.
        /// </summary>
        private TextDataEventHandler m_textData;

        public event TextDataEventHandler OnTextData {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_textData = (TextDataEventHandler) Delegate.Combine(m_textData, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_textData = (TextDataEventHandler) Delegate.Remove(m_textData, value);
                GC.KeepAlive(this);
            }
        }

        protected void raise_OnTextData(object value0, TextDataEventArgs value1) {
            TextDataEventHandler c = m_textData;
            if (c != null) {
                c(value0, value1);
            }
        }

        /// <summary>
        /// Lets outside code raise OnTextData. The delegate is read once, so handlers added or
        /// removed during the call take effect only on the next one.
        /// </summary>
        public void FireTextData(object sender, TextDataEventArgs args) {
            TextDataEventHandler c = m_textData;
            if (c != null) {
                c(sender, args);
            }
        }

        /// <summary>
        /// Subscribers for OnBinaryData; null when empty.
        /// </summary>
        private BinaryDataEventHandler m_binaryData;

        public event BinaryDataEventHandler OnBinaryData {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_binaryData = (BinaryDataEventHandler) Delegate.Combine(m_binaryData, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_binaryData = (BinaryDataEventHandler) Delegate.Remove(m_binaryData, value);
                GC.KeepAlive(this);
            }
        }

        protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1) {
            BinaryDataEventHandler c = m_binaryData;
            if (c != null) {
                c(value0, value1);
            }
        }

        /// <summary>
        /// Public twin of raise_OnBinaryData; both read m_binaryData once and invoke the snapshot.
        /// </summary>
        public void FireBinaryData(object sender, BinaryDataEventArgs args) {
            BinaryDataEventHandler c = m_binaryData;
            if (c != null) {
                c(sender, args);
            }
        }

        /// <summary>
        /// Subscribers for OnTaskCompleted; null when empty.
        /// </summary>
        private TaskCompletedEventHandler m_taskCompleted;

        public event TaskCompletedEventHandler OnTaskCompleted {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_taskCompleted = (TaskCompletedEventHandler) Delegate.Combine(m_taskCompleted, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_taskCompleted = (TaskCompletedEventHandler) Delegate.Remove(m_taskCompleted, value);
                GC.KeepAlive(this);
            }
        }

        protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1) {
            TaskCompletedEventHandler c = m_taskCompleted;
            if (c != null) {
                c(value0, value1);
            }
        }

        /// <summary>
        /// Public route to raise OnTaskCompleted with any sender and args.
        /// </summary>
        public void FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
            TaskCompletedEventHandler c = m_taskCompleted;
            if (c != null) {
                c(sender, args);
            }
        }

        /// <summary>
        /// Pattern for the properties below: copy m_impl once, return the default if it is null,
        /// otherwise forward to a Module1 function with the pointer as the first argument.
        /// </summary>
        public unsafe bool AppendSeen {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.eeb(c);
                // Placed after the native call so the wrapper stays reachable until Module1 has
                // returned. Until then it cannot be finalized, and so cannot release m_impl,
                // mid-call.
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsImap* c = m_impl;
                if (c != null) {
                    // With a null m_impl the assignment is dropped without error, so a later read
                    // returns false rather than the value that was set.
                    Module1.eea(c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Read-only. A result of 0 can mean either that m_impl is null or that the native side
        /// reported 0; the caller cannot tell which.
        /// </summary>
        public unsafe int AppendUid {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return 0;
                }
                int e = Module1.edz(c);
                GC.KeepAlive(this);
                return e;
            }
        }

        public unsafe bool AutoDownloadAttachments {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.edu(c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsImap* c = m_impl;
                if (c != null) {
                    Module1.edt(c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe bool AutoFix {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.eds(c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsImap* c = m_impl;
                if (c != null) {
                    Module1.edr(c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Unlike most properties here, the pointer is passed cast to _clsTcp*. PreferIpv6,
        /// SoRcvBuf and SoSndBuf use the same cast.
        /// </summary>
        public unsafe int ConnectTimeout {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return 0;
                }
                int e = Module1.ddv((_clsTcp*)c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsImap* c = m_impl;
                if (c != null) {
                    Module1.ddu((_clsTcp*)c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe bool KeepSessionLog {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.edm(c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsImap* c = m_impl;
                if (c != null) {
                    Module1.edl(c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Read-only value fetched from the native object on every access; this wrapper keeps no
        /// cached copy.
        /// </summary>
        public unsafe int NumMessages {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return 0;
                }
                int e = Module1.ede(c);
                GC.KeepAlive(this);
                return e;
            }
        }

        public unsafe bool PeekMode {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.edd(c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsImap* c = m_impl;
                if (c != null) {
                    Module1.edc(c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// No range check is made in this wrapper; the int goes straight to Module1.eda.
        /// </summary>
        public unsafe int Port {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return 0;
                }
                int e = Module1.edb(c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsImap* c = m_impl;
                if (c != null) {
                    Module1.eda(c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Shares the _clsTcp* cast used by ConnectTimeout.
        /// </summary>
        public unsafe bool PreferIpv6 {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.dbp((_clsTcp*)c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsImap* c = m_impl;
                if (c != null) {
                    Module1.dbo((_clsTcp*)c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// No check on the value here; a negative int is forwarded unchanged to Module1.ecy.
        /// </summary>
        public unsafe int ReadTimeout {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return 0;
                }
                int e = Module1.ecz(c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsImap* c = m_impl;
                if (c != null) {
                    Module1.ecy(c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Forwarded through a _clsTls* cast rather than ClsImap*; it is the only property in this
        /// class that uses that type.
        /// </summary>
        public unsafe bool RequireSslCertVerify {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.dav((_clsTls*)c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsImap* c = m_impl;
                if (c != null) {
                    Module1.dau((_clsTls*)c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Read and written through ecu and ect on the ClsImap* pointer directly, with no cast.
        /// </summary>
        public unsafe int SendBufferSize {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return 0;
                }
                int e = Module1.ecu(c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsImap* c = m_impl;
                if (c != null) {
                    Module1.ect(c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// SocksPort and SocksVersion both pass the pointer cast to _clsSocksClient*.
        /// </summary>
        public unsafe int SocksPort {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return 0;
                }
                int e = Module1.dam((_clsSocksClient*)c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsImap* c = m_impl;
                if (c != null) {
                    Module1.dal((_clsSocksClient*)c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe int SocksVersion {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return 0;
                }
                int e = Module1.dai((_clsSocksClient*)c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsImap* c = m_impl;
                if (c != null) {
                    Module1.dah((_clsSocksClient*)c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Read-only through the _clsTcp* cast; this class gives SoRcvBuf and SoSndBuf no setter.
        /// </summary>
        public unsafe int SoRcvBuf {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return 0;
                }
                int e = Module1.dag((_clsTcp*)c);
                GC.KeepAlive(this);
                return e;
            }
        }

        public unsafe int SoSndBuf {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return 0;
                }
                int e = Module1.daf((_clsTcp*)c);
                GC.KeepAlive(this);
                return e;
            }
        }

        public unsafe bool Ssl {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.ecn(c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsImap* c = m_impl;
                if (c != null) {
                    Module1.ecm(c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Read-only. False covers both a null m_impl and a native false, so the two cases look the
        /// same to callers.
        /// </summary>
        public unsafe bool SslServerCertVerified {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.ecl(c);
                GC.KeepAlive(this);
                return e;
            }
        }

        public unsafe bool StartTls {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.eck(c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsImap* c = m_impl;
                if (c != null) {
                    Module1.ecj(c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Unsigned. The null fallback is 0u, and the native uint is returned without conversion.
        /// </summary>
        public unsafe uint UidNext {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return 0u;
                }
                uint e = Module1.eci(c);
                GC.KeepAlive(this);
                return e;
            }
        }

        /// <summary>
        /// Same uint handling as UidNext, read through ech.
        /// </summary>
        public unsafe uint UidValidity {
            get {
                ClsImap* c = m_impl;
                if (c == null) {
                    return 0u;
                }
                uint e = Module1.ech(c);
                GC.KeepAlive(this);
                return e;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // True means an explicit Dispose call and goes to ReleaseManaged. False means the finalizer and
            // goes to ReleaseUnmanaged.
            if (disposing) {
                // Reached from Dispose(), which then also suppresses finalization.
                ReleaseManaged();
            } else {
                ReleaseUnmanaged();
            }
        }

        /// <summary>
        /// Runs the ReleaseManaged path, then calls SuppressFinalize so the finalizer does not
        /// later run the ReleaseUnmanaged path for the same object.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

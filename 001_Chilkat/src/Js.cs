/*
 * Wraps a native ClsJs object behind a managed class. A constructor either adopts a given pointer
 * or gets a new one from Module1.egd, each property forwards to a Module1 function on that
 * pointer, and Dispose picks one of two release methods depending on how it was called. Six events
 * are kept as multicast delegate fields, joined through synchronized add and remove accessors and
 * invoked through matching raise_ and Fire methods. A null native pointer is tolerated throughout:
 * getters then return false or 0 and setters do nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {
    public partial class Js : System.IDisposable {
        /// <summary>
        /// Each delegate type takes the sender and its own event-args class. The six handler fields
        /// below each hold one combined invocation list for their event.
        /// </summary>
        public delegate void AbortCheckEventHandler(object sender, Chilkat.AbortCheckEventArgs args);
        public delegate void BinaryDataEventHandler(object sender, Chilkat.BinaryDataEventArgs args);
        public delegate void PercentDoneEventHandler(object sender, Chilkat.PercentDoneEventArgs args);
        public delegate void ProgressInfoEventHandler(object sender, Chilkat.ProgressInfoEventArgs args);
        public delegate void TaskCompletedEventHandler(object sender, Chilkat.TaskCompletedEventArgs args);
        public delegate void TextDataEventHandler(object sender, Chilkat.TextDataEventArgs args);
        private object m_lockImpl;
        /// <summary>
        /// This is the native object the wrapper forwards to. It may be null, in which case every
        /// property below returns a default or ignores the write.
        /// </summary>
        private unsafe ClsJs* m_impl;
        private Js.AbortCheckEventHandler m_abortCheckHandler;
        private Js.PercentDoneEventHandler m_percentDoneHandler;
        private Js.ProgressInfoEventHandler m_progressInfoHandler;
        private Js.TextDataEventHandler m_textDataHandler;
        private Js.BinaryDataEventHandler m_binaryDataHandler;
        private Js.TaskCompletedEventHandler m_taskCompletedHandler;
        /// <summary>
        /// Adopts an existing native object without checking the cast to ClsJs*. A non-null pointer
        /// is passed to Module1.auf, viewed as a RefCountedObject, before the wrapper uses it.
        /// </summary>
        public unsafe Js(void* impl)
        {
            this.m_impl = (ClsJs*)impl;
            this.m_lockImpl = new object();
            ClsJs* impl2 = this.m_impl;
            if (impl2 != null) {
                Module1.auf((RefCountedObject*)impl2);
            }
            // Both constructors store the same constant into the shared static Module1.ta, so
            // creating any of these wrappers overwrites whatever value was there.
            Module1.ta = 864;
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Gets a fresh native object from Module1.egd. If that returns null, the wrapper still
        /// constructs and its properties fall back to defaults.
        /// </summary>
        public unsafe Js()
        {
            this.m_lockImpl = new object();
            ClsJs* clsJs = Module1.egd();
            this.m_impl = clsJs;
            if (clsJs != null) {
                Module1.auf((RefCountedObject*)clsJs);
            }
            Module1.ta = 864;
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Returns the raw pointer as stored, with no further Module1 call. It is null when
        /// construction got no native object.
        /// </summary>
        public unsafe void* getImpl()
        {
            return this.m_impl;
        }
        /// <summary>
        /// The getter always reports true and the setter ignores its value, so event delivery
        /// cannot be switched off through this property.
        /// </summary>
        public bool EnableEvents
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
            }
        }
        /// <summary>
        /// Synchronized accessors lock on this instance, so concurrent subscribe and unsubscribe
        /// calls cannot lose an update to the combined delegate. Removing a handler that was never
        /// added leaves the list unchanged, and removing the last one sets the field to null.
        /// </summary>
        public event Js.AbortCheckEventHandler OnAbortCheck
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_abortCheckHandler = (Js.AbortCheckEventHandler)(Delegate)Delegate.Combine(this.m_abortCheckHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_abortCheckHandler = (Js.AbortCheckEventHandler)(Delegate)Delegate.Remove(this.m_abortCheckHandler, value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Copies the field to a local before the null check, so a handler removed on another
        /// thread between the check and the call cannot cause a null call. With no subscribers it
        /// does nothing. Handlers run on the calling thread, and their exceptions reach the caller.
        /// </summary>
        [SpecialName]
        protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
        {
            Js.AbortCheckEventHandler abortCheckEventHandler = this.m_abortCheckHandler;
            if (abortCheckEventHandler != null) {
                abortCheckEventHandler(value0, value1);
            }
        }
        /// <summary>
        /// This is the public twin of raise_OnAbortCheck, with the same snapshot-then-invoke logic,
        /// so code outside the class can trigger the event.
        /// </summary>
        public void FireAbortCheck(object sender, Chilkat.AbortCheckEventArgs args)
        {
            Js.AbortCheckEventHandler abortCheckEventHandler = this.m_abortCheckHandler;
            if (abortCheckEventHandler != null) {
                abortCheckEventHandler(sender, args);
            }
        }
        /// <summary>
        /// The remaining five events follow the same pattern as OnAbortCheck. Each combines into
        /// and removes from its own field under the instance lock, and has a protected raise_
        /// method and a public Fire method that invoke a snapshot of that field.
        /// </summary>
        public event Js.PercentDoneEventHandler OnPercentDone
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // For example, adding handler A and then B makes the field the invocation list [A,
                // B], and both run in that order when FirePercentDone is called. Removing A
                // afterwards leaves just B.
                this.m_percentDoneHandler = (Js.PercentDoneEventHandler)(Delegate)Delegate.Combine(this.m_percentDoneHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_percentDoneHandler = (Js.PercentDoneEventHandler)(Delegate)Delegate.Remove(this.m_percentDoneHandler, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
        {
            Js.PercentDoneEventHandler percentDoneEventHandler = this.m_percentDoneHandler;
            if (percentDoneEventHandler != null) {
                percentDoneEventHandler(value0, value1);
            }
        }
        public void FirePercentDone(object sender, Chilkat.PercentDoneEventArgs args)
        {
            Js.PercentDoneEventHandler percentDoneEventHandler = this.m_percentDoneHandler;
            if (percentDoneEventHandler != null) {
                percentDoneEventHandler(sender, args);
            }
        }
        public event Js.ProgressInfoEventHandler OnProgressInfo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_progressInfoHandler = (Js.ProgressInfoEventHandler)(Delegate)Delegate.Combine(this.m_progressInfoHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_progressInfoHandler = (Js.ProgressInfoEventHandler)(Delegate)Delegate.Remove(this.m_progressInfoHandler, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
        {
            Js.ProgressInfoEventHandler progressInfoEventHandler = this.m_progressInfoHandler;
            if (progressInfoEventHandler != null) {
                progressInfoEventHandler(value0, value1);
            }
        }
        public void FireProgressInfo(object sender, Chilkat.ProgressInfoEventArgs args)
        {
            Js.ProgressInfoEventHandler progressInfoEventHandler = this.m_progressInfoHandler;
            if (progressInfoEventHandler != null) {
                progressInfoEventHandler(sender, args);
            }
        }
        public event Js.TextDataEventHandler OnTextData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_textDataHandler = (Js.TextDataEventHandler)(Delegate)Delegate.Combine(this.m_textDataHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_textDataHandler = (Js.TextDataEventHandler)(Delegate)Delegate.Remove(this.m_textDataHandler, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected void raise_OnTextData(object value0, TextDataEventArgs value1)
        {
            Js.TextDataEventHandler textDataEventHandler = this.m_textDataHandler;
            if (textDataEventHandler != null) {
                textDataEventHandler(value0, value1);
            }
        }
        public void FireTextData(object sender, Chilkat.TextDataEventArgs args)
        {
            Js.TextDataEventHandler textDataEventHandler = this.m_textDataHandler;
            if (textDataEventHandler != null) {
                textDataEventHandler(sender, args);
            }
        }
        public event Js.BinaryDataEventHandler OnBinaryData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_binaryDataHandler = (Js.BinaryDataEventHandler)(Delegate)Delegate.Combine(this.m_binaryDataHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_binaryDataHandler = (Js.BinaryDataEventHandler)(Delegate)Delegate.Remove(this.m_binaryDataHandler, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1)
        {
            Js.BinaryDataEventHandler binaryDataEventHandler = this.m_binaryDataHandler;
            if (binaryDataEventHandler != null) {
                binaryDataEventHandler(value0, value1);
            }
        }
        public void FireBinaryData(object sender, Chilkat.BinaryDataEventArgs args)
        {
            Js.BinaryDataEventHandler binaryDataEventHandler = this.m_binaryDataHandler;
            if (binaryDataEventHandler != null) {
                binaryDataEventHandler(sender, args);
            }
        }
        public event Js.TaskCompletedEventHandler OnTaskCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_taskCompletedHandler = (Js.TaskCompletedEventHandler)(Delegate)Delegate.Combine(this.m_taskCompletedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_taskCompletedHandler = (Js.TaskCompletedEventHandler)(Delegate)Delegate.Remove(this.m_taskCompletedHandler, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
        {
            Js.TaskCompletedEventHandler taskCompletedEventHandler = this.m_taskCompletedHandler;
            if (taskCompletedEventHandler != null) {
                taskCompletedEventHandler(value0, value1);
            }
        }
        public void FireTaskCompleted(object sender, Chilkat.TaskCompletedEventArgs args)
        {
            Js.TaskCompletedEventHandler taskCompletedEventHandler = this.m_taskCompletedHandler;
            if (taskCompletedEventHandler != null) {
                taskCompletedEventHandler(sender, args);
            }
        }
        /// <summary>
        /// Reads and writes the status flag through Module1.atf and Module1.ate on the pointer
        /// viewed as ClsBase, the same pair the other wrappers use. Without a native object the
        /// getter reports false and a write is dropped.
        /// </summary>
        public unsafe bool LastMethodSuccess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsJs* impl = this.m_impl;
                if (impl == null) {
                    return false;
                }
                bool num = Module1.atf((ClsBase*)impl);
                GC.KeepAlive(this);
                return num;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsJs* impl = this.m_impl;
                if (impl != null) {
                    Module1.ate((ClsBase*)impl, value);
                    GC.KeepAlive(this);
                }
            }
        }
        /// <summary>
        /// Forwards to Module1.egc and Module1.egb. With a null pointer the getter returns 0 and
        /// assignments are lost, so a value that was set cannot be read back in that case.
        /// </summary>
        public unsafe int TimeoutSeconds
        {
            get
            {
                ClsJs* impl = this.m_impl;
                if (impl == null) {
                    return 0;
                }
                int num = Module1.egc(impl);
                GC.KeepAlive(this);
                return num;
            }
            set
            {
                ClsJs* impl = this.m_impl;
                if (impl != null) {
                    Module1.egb(impl, value);
                    GC.KeepAlive(this);
                }
            }
        }
        /// <summary>
        /// The true branch, taken from Dispose(), calls jej. The false branch calls jek and covers
        /// a call made outside an explicit Dispose.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                this.jej();
            }
            else {
                this.jek();
            }
        }
        /// <summary>
        /// Suppressing finalization after Dispose(true) stops the false branch from running later
        /// for this instance. Calling Dispose twice runs jej again.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

namespace Chilkat {
    using global::System;

    public partial class Rest : IDisposable {
        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
        /// <summary>
        /// Each wrapper holds one native object through m_impl; a null pointer means no native
        /// object, and every member checks for it.
        /// </summary>
        object m_lockImpl;
        unsafe ClsRest * m_impl;
        AbortCheckEventHandler m_abortCheck;
        PercentDoneEventHandler m_percentDone;
        ProgressInfoEventHandler m_progressInfo;
        TextDataEventHandler m_textData;
        BinaryDataEventHandler m_binaryData;
        TaskCompletedEventHandler m_taskCompleted;

        /// <summary>
        /// Returns the raw native pointer without taking a reference; the caller must not use it
        /// after this wrapper is disposed.
        /// </summary>
        unsafe public void * getImpl()
        {
            return m_impl;
        }
        /// <summary>
        /// Events are always enabled: the getter returns true and the setter ignores its value, so
        /// assigning false never suppresses any event.
        /// </summary>
        public bool EnableEvents {
            get {
                return true;
            }
            set {
            }
        }

        public event AbortCheckEventHandler OnAbortCheck {
            // The delegate field is replaced under lock(this) so concurrent add and remove calls
            // cannot lose a subscription; Combine and Remove return new delegates, so a handler
            // already copied by a raise method is unaffected.
            add {  lock (this) { m_abortCheck = (AbortCheckEventHandler)System.Delegate.Combine(m_abortCheck, value); } System.GC.KeepAlive(this); }
            remove {  lock (this) { m_abortCheck = (AbortCheckEventHandler)System.Delegate.Remove (m_abortCheck, value); } System.GC.KeepAlive(this); }
        }
        protected void raise_OnAbortCheck(object value0,AbortCheckEventArgs value1)
        {
            // The field is copied to a local once, so a handler removed on another thread after
            // the null check cannot cause a NullReferenceException during the call.
            AbortCheckEventHandler handler = m_abortCheck;

            if (handler != null) {
                handler(value0,value1);
            }
        }
        /// <summary>
        /// Public counterpart of raise_OnAbortCheck; it lets code outside the class deliver an
        /// event to the same subscribers with any sender. With no subscribers both are no-ops.
        /// </summary>
        public void FireAbortCheck(object sender,AbortCheckEventArgs args)
        {
            AbortCheckEventHandler handler = m_abortCheck;

            if (handler != null) {
                handler(sender,args);
            }
        }
        public event PercentDoneEventHandler OnPercentDone {
            add {  lock (this) { m_percentDone = (PercentDoneEventHandler)System.Delegate.Combine(m_percentDone, value); } System.GC.KeepAlive(this); }
            remove {  lock (this) { m_percentDone = (PercentDoneEventHandler)System.Delegate.Remove (m_percentDone, value); } System.GC.KeepAlive(this); }
        }
        protected void raise_OnPercentDone(object value0,PercentDoneEventArgs value1)
        {
            PercentDoneEventHandler handler = m_percentDone;

            if (handler != null) {
                handler(value0,value1);
            }
        }
        public void FirePercentDone(object sender,PercentDoneEventArgs args)
        {
            PercentDoneEventHandler handler = m_percentDone;

            if (handler != null) {
                handler(sender,args);
            }
        }
        public event ProgressInfoEventHandler OnProgressInfo {
            add {  lock (this) { m_progressInfo = (ProgressInfoEventHandler)System.Delegate.Combine(m_progressInfo, value); } System.GC.KeepAlive(this); }
            remove {  lock (this) { m_progressInfo = (ProgressInfoEventHandler)System.Delegate.Remove (m_progressInfo, value); } System.GC.KeepAlive(this); }
        }
        protected void raise_OnProgressInfo(object value0,ProgressInfoEventArgs value1)
        {
            ProgressInfoEventHandler handler = m_progressInfo;

            if (handler != null) {
                handler(value0,value1);
            }
        }
        public void FireProgressInfo(object sender,ProgressInfoEventArgs args)
        {
            ProgressInfoEventHandler handler = m_progressInfo;

            if (handler != null) {
                handler(sender,args);
            }
        }
        public event TextDataEventHandler OnTextData {
            add {  lock (this) { m_textData = (TextDataEventHandler)System.Delegate.Combine(m_textData, value); } System.GC.KeepAlive(this); }
            remove {  lock (this) { m_textData = (TextDataEventHandler)System.Delegate.Remove (m_textData, value); } System.GC.KeepAlive(this); }
        }
        protected void raise_OnTextData(object value0,TextDataEventArgs value1)
        {
            TextDataEventHandler handler = m_textData;

            if (handler != null) {
                handler(value0,value1);
            }
        }
        public void FireTextData(object sender,TextDataEventArgs args)
        {
            TextDataEventHandler handler = m_textData;

            if (handler != null) {
                handler(sender,args);
            }
        }
        public event BinaryDataEventHandler OnBinaryData {
            add {  lock (this) { m_binaryData = (BinaryDataEventHandler)System.Delegate.Combine(m_binaryData, value); } System.GC.KeepAlive(this); }
            remove {  lock (this) { m_binaryData = (BinaryDataEventHandler)System.Delegate.Remove (m_binaryData, value); } System.GC.KeepAlive(this); }
        }
        protected void raise_OnBinaryData(object value0,BinaryDataEventArgs value1)
        {
            BinaryDataEventHandler handler = m_binaryData;

            if (handler != null) {
                handler(value0,value1);
            }
        }
        public void FireBinaryData(object sender,BinaryDataEventArgs args)
        {
            BinaryDataEventHandler handler = m_binaryData;

            if (handler != null) {
                handler(sender,args);
            }
        }
        public event TaskCompletedEventHandler OnTaskCompleted {
            add {  lock (this) { m_taskCompleted = (TaskCompletedEventHandler)System.Delegate.Combine(m_taskCompleted, value); } System.GC.KeepAlive(this); }
            remove {  lock (this) { m_taskCompleted = (TaskCompletedEventHandler)System.Delegate.Remove (m_taskCompleted, value); } System.GC.KeepAlive(this); }
        }
        protected void raise_OnTaskCompleted(object value0,TaskCompletedEventArgs value1)
        {
            TaskCompletedEventHandler handler = m_taskCompleted;

            if (handler != null) {
                handler(value0,value1);
            }
        }
        public void FireTaskCompleted(object sender,TaskCompletedEventArgs args)
        {
            TaskCompletedEventHandler handler = m_taskCompleted;

            if (handler != null) {
                handler(sender,args);
            }
        }
        /// <summary>
        /// Every native-backed property follows one rule: when m_impl is null the getter returns
        /// the type default (false or 0) and the setter silently does nothing, so no property ever
        /// dereferences a null native pointer or throws.
        /// </summary>
        unsafe public bool AllowHeaderFolding {
            get {
                if (m_impl == null) {
                    return false;
                }
                // KeepAlive after the native call stops the GC from finalizing this wrapper, and
                // freeing m_impl, while the native function is still running on it.
                bool retVal = Module1.fzi(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.fzh(m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        unsafe public bool AllowHeaderQB {
            get {
                if (m_impl == null) {
                    return false;
                }
                bool retVal = Module1.fzg(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.fzf(m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        unsafe public int ConnectFailReason {
            get {
                if (m_impl == null) {
                    return 0;
                }
                // The native object is read through the _clsTcp layout here, so the
                // connection-level fields are taken from the TCP part of the REST object; the cast
                // must stay in step with that layout.
                int retVal = Module1.ddw((_clsTcp *)m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
        }
        unsafe public int ConnectTimeoutMs {
            get {
                if (m_impl == null) {
                    return 0;
                }
                // Same _clsTcp cast as ConnectFailReason; getter and setter must use the same
                // layout or they would read and write different fields.
                int retVal = Module1.fzc((_clsTcp *)m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.fzb((_clsTcp *)m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        unsafe public bool DebugMode {
            get {
                if (m_impl == null) {
                    return false;
                }
                bool retVal = Module1.fza(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.fyz(m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        unsafe public int IdleTimeoutMs {
            get {
                if (m_impl == null) {
                    return 0;
                }
                int retVal = Module1.fyw(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.fyv(m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        unsafe public int NumResponseHeaders {
            get {
                if (m_impl == null) {
                    return 0;
                }
                int retVal = Module1.fyr(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
        }
        unsafe public bool PercentDoneOnSend {
            get {
                if (m_impl == null) {
                    return false;
                }
                bool retVal = Module1.fyo(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.fyn(m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        unsafe public int ResponseStatusCode {
            get {
                if (m_impl == null) {
                    return 0;
                }
                int retVal = Module1.fyl(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
        }
        unsafe public bool StreamNonChunked {
            get {
                if (m_impl == null) {
                    return false;
                }
                bool retVal = Module1.fyj(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.fyi(m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        /// <summary>
        /// Dispose(true) comes from the public Dispose path and releases through DisposeChilkatRef;
        /// the finalizer path (false) must not touch other managed objects, so it only releases the
        /// raw native pointer through DisposeChilkatPtr. The attribute lets a corrupted-state
        /// exception raised inside the native release be caught here instead of tearing down the
        /// process.
        /// </summary>
        /// <summary>
        /// Both release paths give back the reference this wrapper took, once: m_impl is cleared
        /// first, so a second Dispose finds nothing to release.
        /// </summary>
        unsafe void DisposeChilkatRef()
        {
            lock (this) {
                DisposeChilkatPtr();
            }
        }
        unsafe void DisposeChilkatPtr()
        {
            ClsRest * impl = m_impl;
            m_impl = null;
            if (impl != null) {
                Module1.CkObject_release((RefCountedObject *)impl);
            }
        }
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {

            if (disposing) {
                DisposeChilkatRef();
            }
            else {
                DisposeChilkatPtr();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize after a full dispose stops the finalizer from running
            // Dispose(false) and releasing the same native object a second time.
            System.GC.SuppressFinalize(this);
            // KeepAlive keeps this wrapper reachable until the native release has returned, so the
            // finalizer cannot run concurrently on the same pointer.
            System.GC.KeepAlive(this);
        }
    }
}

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

    public partial class Url : IDisposable {
        object m_lockImpl;
        unsafe ClsUrl * m_impl;

        /// <summary>
        /// Wraps an existing native object. Module1.auf is called only for a non-null pointer, so
        /// this wrapper holds its own reference alongside whoever passed impl in; dispose must
        /// release exactly that one reference.
        /// </summary>
        unsafe public Url(void * impl)
        {
            m_impl = (ClsUrl *)(impl);
            m_lockImpl = new object();
            if (this.m_impl != null)
                Module1.auf((RefCountedObject*)this.m_impl);
            // Module1.ta is set to 864 by every constructor, regardless of which class is built or
            // whether a native object exists.
            Module1.ta = 864;
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Creates a fresh native object. If Module1.hrj returns null, no reference is taken and
        /// every property falls back to its default.
        /// </summary>
        unsafe public Url()
        {
            this.m_lockImpl = new object();
            this.m_impl = Module1.hrj();
            if (this.m_impl != null)
                Module1.auf((RefCountedObject*)this.m_impl);
            Module1.ta = 864;
            System.GC.KeepAlive(this);
        }





        unsafe public void * getImpl()
        {
            return m_impl;
        }
        /// <summary>
        /// Unlike the class-specific getters, this one reads the ClsBase part of the native object,
        /// so the same Module1.atf and Module1.ate calls serve Url and SCard alike.
        /// </summary>
        unsafe public bool LastMethodSuccess {
            get {
                if (m_impl == null) {
                    return false;
                }
                bool retVal = Module1.atf((ClsBase *)m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.ate((ClsBase *)m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        /// <summary>
        /// Port and Ssl are read-only here; with no native object they report 0 and false, which
        /// callers cannot tell apart from a parsed URL with those values.
        /// </summary>
        unsafe public int Port {
            get {
                if (m_impl == null) {
                    return 0;
                }
                int retVal = Module1.hrb(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
        }
        unsafe public bool Ssl {
            get {
                if (m_impl == null) {
                    return false;
                }
                bool retVal = Module1.hqy(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
        }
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
            ClsUrl * impl = m_impl;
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
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }

    public partial class Rsa : IDisposable {
        object m_lockImpl;
        unsafe ClsRsa * m_impl;

        /// <summary>
        /// Same reference-taking rule as the Url pointer constructor.
        /// </summary>
        unsafe public Rsa(void * impl)
        {
            m_impl = (ClsRsa *)(impl);
            m_lockImpl = new object();
            if (this.m_impl != null)
                Module1.auf((RefCountedObject*)this.m_impl);
            Module1.ta = 864;
            System.GC.KeepAlive(this);
        }

        unsafe public Rsa()
        {
            this.m_lockImpl = new object();
            this.m_impl = Module1.Rsa_new();
            if (this.m_impl != null)
                Module1.auf((RefCountedObject*)this.m_impl);
            Module1.ta = 864;
            System.GC.KeepAlive(this);
        }
        /// <summary>
        /// String properties and arguments cross to the native object as XString handles, made and
        /// freed around each call.
        /// </summary>
        unsafe public string Charset {
            get {
                if (m_impl == null) {
                    return null;
                }
                XString * x = Module1.aso();
                Module1.Rsa_getCharset(m_impl,x);
                string retVal = CkMarshal.XToString(x);
                Module1.XString_delete(x);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    XString * x = Module1.aso();
                    CkMarshal.StringToX(value,x);
                    Module1.Rsa_putCharset(m_impl,x);
                    Module1.XString_delete(x);
                    System.GC.KeepAlive(this);
                }
            }
        }
        unsafe public string EncodingMode {
            get {
                if (m_impl == null) {
                    return null;
                }
                XString * x = Module1.aso();
                Module1.Rsa_getEncodingMode(m_impl,x);
                string retVal = CkMarshal.XToString(x);
                Module1.XString_delete(x);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    XString * x = Module1.aso();
                    CkMarshal.StringToX(value,x);
                    Module1.Rsa_putEncodingMode(m_impl,x);
                    Module1.XString_delete(x);
                    System.GC.KeepAlive(this);
                }
            }
        }
        unsafe public string Version {
            get {
                if (m_impl == null) {
                    return null;
                }
                XString * x = Module1.aso();
                Module1.CkObject_getVersion((ClsBase *)m_impl,x);
                string retVal = CkMarshal.XToString(x);
                Module1.XString_delete(x);
                System.GC.KeepAlive(this);
                return retVal;
            }
        }
        unsafe public bool UnlockComponent(string unlockCode)
        {
            if (m_impl == null) {
                return false;
            }
            XString * x = Module1.aso();
            CkMarshal.StringToX(unlockCode,x);
            bool retVal = Module1.Rsa_unlockComponent(m_impl,x);
            Module1.XString_delete(x);
            System.GC.KeepAlive(this);
            return retVal;
        }
        unsafe public bool ImportPrivateKey(string xmlKey)
        {
            if (m_impl == null) {
                return false;
            }
            XString * x = Module1.aso();
            CkMarshal.StringToX(xmlKey,x);
            bool retVal = Module1.Rsa_importPrivateKey(m_impl,x);
            Module1.XString_delete(x);
            System.GC.KeepAlive(this);
            return retVal;
        }
        /// <summary>
        /// Returns the encoded signature, or null when signing fails.
        /// </summary>
        unsafe public string SignStringENC(string strToBeHashed, string hashAlg)
        {
            if (m_impl == null) {
                return null;
            }
            XString * x1 = Module1.aso();
            XString * x2 = Module1.aso();
            XString * xOut = Module1.aso();
            CkMarshal.StringToX(strToBeHashed,x1);
            CkMarshal.StringToX(hashAlg,x2);
            string retVal = Module1.Rsa_signStringENC(m_impl,x1,x2,xOut) ? CkMarshal.XToString(xOut) : null;
            Module1.XString_delete(x1);
            Module1.XString_delete(x2);
            Module1.XString_delete(xOut);
            System.GC.KeepAlive(this);
            return retVal;
        }
        unsafe public void * getImpl()
        {
            return m_impl;
        }
        unsafe public bool LittleEndian {
            get {
                if (m_impl == null) {
                    return false;
                }
                bool retVal = Module1.gby(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.gbx(m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        unsafe public bool NoUnpad {
            get {
                if (m_impl == null) {
                    return false;
                }
                bool retVal = Module1.gbw(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.gbv(m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        /// <summary>
        /// Read-only; returns 0 when there is no native object, the same value the native side may
        /// return before a key is present.
        /// </summary>
        unsafe public int NumBits {
            get {
                if (m_impl == null) {
                    return 0;
                }
                int retVal = Module1.gbu(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
        }
        /// <summary>
        /// OaepPadding and PkcsPadding are separate flags stored natively; nothing here keeps them
        /// mutually exclusive, so setting one does not clear the other.
        /// </summary>
        unsafe public bool OaepPadding {
            get {
                if (m_impl == null) {
                    return false;
                }
                bool retVal = Module1.gbn(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.gbm(m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        unsafe public bool PkcsPadding {
            get {
                if (m_impl == null) {
                    return false;
                }
                bool retVal = Module1.gbl(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.gbk(m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        /// <summary>
        /// Passed to the native object unchanged; this wrapper does no range check, so negative or
        /// oversized values reach the native side as given.
        /// </summary>
        unsafe public int PssSaltLen {
            get {
                if (m_impl == null) {
                    return 0;
                }
                int retVal = Module1.gbj(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.gbi(m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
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
            ClsRsa * impl = m_impl;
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
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }

    public partial class SCard : IDisposable {
        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
        object m_lockImpl;
        unsafe ClsSCard * m_impl;
        AbortCheckEventHandler m_abortCheck;
        PercentDoneEventHandler m_percentDone;
        ProgressInfoEventHandler m_progressInfo;
        TextDataEventHandler m_textData;
        BinaryDataEventHandler m_binaryData;
        TaskCompletedEventHandler m_taskCompleted;

        /// <summary>
        /// Same reference-taking rule as the Url pointer constructor: one Module1.auf call per
        /// non-null pointer, matched by one release on dispose.
        /// </summary>
        unsafe public SCard(void * impl)
        {
            m_impl = (ClsSCard *)(impl);
            m_lockImpl = new object();
            if (this.m_impl != null)
                Module1.auf((RefCountedObject*)this.m_impl);
            Module1.ta = 864;
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Module1.gde creates the native card object; a null result leaves this wrapper inert
        /// rather than throwing.
        /// </summary>
        unsafe public SCard()
        {
            this.m_lockImpl = new object();
            this.m_impl = Module1.gde();
            if (this.m_impl != null)
                Module1.auf((RefCountedObject*)this.m_impl);
            Module1.ta = 864;
            System.GC.KeepAlive(this);
        }





        unsafe public void * getImpl()
        {
            return m_impl;
        }
        /// <summary>
        /// Same always-true EnableEvents as in Rest; the setter discards its value.
        /// </summary>
        public bool EnableEvents {
            get {
                return true;
            }
            set {
            }
        }

        public event AbortCheckEventHandler OnAbortCheck {
            // Same locked Combine pattern as Rest; SCard keeps its own delegate fields, so
            // subscribers of one class never receive the other's events.
            add {  lock (this) { m_abortCheck = (AbortCheckEventHandler)System.Delegate.Combine(m_abortCheck, value); } System.GC.KeepAlive(this); }
            remove {  lock (this) { m_abortCheck = (AbortCheckEventHandler)System.Delegate.Remove (m_abortCheck, value); } System.GC.KeepAlive(this); }
        }
        protected void raise_OnAbortCheck(object value0,AbortCheckEventArgs value1)
        {
            AbortCheckEventHandler handler = m_abortCheck;

            if (handler != null) {
                handler(value0,value1);
            }
        }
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
        unsafe public bool LastMethodSuccess {
            get {
                if (m_impl == null) {
                    return false;
                }
                bool retVal = Module1.atf((ClsBase *)m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.ate((ClsBase *)m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        /// <summary>
        /// Same split as in Rest: the disposing path releases the counted reference, the finalizer
        /// path only frees the raw pointer.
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
            ClsSCard * impl = m_impl;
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
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}

namespace Chilkat {
    using global::System;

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
}

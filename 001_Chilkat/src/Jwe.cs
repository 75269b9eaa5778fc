/*
 * Wraps a native ClsJwe object. A constructor either adopts a given pointer or creates one through
 * Module1.enq and passes any non-null result to Module1.auf, and then each property forwards to
 * its own Module1 getter or setter on that pointer. NumRecipients is read-only, while
 * PreferCompact and PreferFlattened are independent boolean flags. With a null pointer every
 * getter returns false or 0 and every setter does nothing, and Dispose picks jeo or jep by how it
 * was called.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {
    public partial class Jwe : System.IDisposable {
        private object m_lockImpl;
        private unsafe ClsJwe* m_impl;
        public unsafe Jwe(void* impl)
        {
            this.m_impl = (ClsJwe*)impl;
            this.m_lockImpl = new object();
            ClsJwe* impl2 = this.m_impl;
            if (impl2 != null) {
                Module1.auf((RefCountedObject*)impl2);
            }
            Module1.ta = 864;
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Module1.enq supplies the native object. A null result still gives a wrapper whose
        /// members fall back to defaults.
        /// </summary>
        public unsafe Jwe()
        {
            this.m_lockImpl = new object();
            ClsJwe* clsJwe = Module1.enq();
            this.m_impl = clsJwe;
            if (clsJwe != null) {
                Module1.auf((RefCountedObject*)clsJwe);
            }
            Module1.ta = 864;
            GC.KeepAlive(this);
        }
        public unsafe void* getImpl()
        {
            return this.m_impl;
        }
        public unsafe bool LastMethodSuccess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsJwe* impl = this.m_impl;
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
                ClsJwe* impl = this.m_impl;
                if (impl != null) {
                    Module1.ate((ClsBase*)impl, value);
                    GC.KeepAlive(this);
                }
            }
        }
        /// <summary>
        /// The count comes straight from Module1.enp on each read, so it follows the native object
        /// rather than a cached number. A result of 0 can mean either no recipients or no native
        /// object.
        /// </summary>
        public unsafe int NumRecipients
        {
            get
            {
                ClsJwe* impl = this.m_impl;
                if (impl == null) {
                    return 0;
                }
                int num = Module1.enp(impl);
                GC.KeepAlive(this);
                return num;
            }
        }
        /// <summary>
        /// Setting this flag does not clear PreferFlattened. The two are stored separately through
        /// enn and enl, and nothing here decides which applies when both are true.
        /// </summary>
        public unsafe bool PreferCompact
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsJwe* impl = this.m_impl;
                if (impl == null) {
                    return false;
                }
                bool num = Module1.eno(impl);
                GC.KeepAlive(this);
                return num;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsJwe* impl = this.m_impl;
                if (impl != null) {
                    Module1.enn(impl, value);
                    GC.KeepAlive(this);
                }
            }
        }
        public unsafe bool PreferFlattened
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsJwe* impl = this.m_impl;
                if (impl == null) {
                    return false;
                }
                bool num = Module1.enm(impl);
                GC.KeepAlive(this);
                return num;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsJwe* impl = this.m_impl;
                if (impl != null) {
                    Module1.enl(impl, value);
                    GC.KeepAlive(this);
                }
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                this.jeo();
            }
            else {
                this.jep();
            }
        }
        /// <summary>
        /// Dispose(true) calls jeo and then finalization is suppressed, so jep does not run later
        /// for this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

/*
 * Wraps a native ClsJwt object. A constructor adopts a pointer or creates one through Module1.epe
 * and passes any non-null pointer to Module1.auf, and the two boolean properties forward to
 * Module1 functions on it. With a null pointer the getters return false and the setters do
 * nothing. Dispose picks jeu for an explicit call and jev otherwise.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {
    public partial class Jwt : System.IDisposable {
        private object m_lockImpl;
        private unsafe ClsJwt* m_impl;
        public unsafe Jwt(void* impl)
        {
            this.m_impl = (ClsJwt*)impl;
            this.m_lockImpl = new object();
            ClsJwt* impl2 = this.m_impl;
            if (impl2 != null) {
                Module1.auf((RefCountedObject*)impl2);
            }
            Module1.ta = 864;
            GC.KeepAlive(this);
        }
        /// <summary>
        /// This path creates the native object through Module1.epe instead of receiving one. Both
        /// paths then run the same auf step and store the same constant in Module1.ta.
        /// </summary>
        public unsafe Jwt()
        {
            this.m_lockImpl = new object();
            ClsJwt* clsJwt = Module1.epe();
            this.m_impl = clsJwt;
            if (clsJwt != null) {
                Module1.auf((RefCountedObject*)clsJwt);
            }
            Module1.ta = 864;
            GC.KeepAlive(this);
        }
        public unsafe void* getImpl()
        {
            return this.m_impl;
        }
        /// <summary>
        /// Stored natively through epc and read back through epd. A write on a wrapper with no
        /// native object is lost, so the getter still returns false.
        /// </summary>
        public unsafe bool AutoCompact
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsJwt* impl = this.m_impl;
                if (impl == null) {
                    return false;
                }
                bool num = Module1.epd(impl);
                GC.KeepAlive(this);
                return num;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsJwt* impl = this.m_impl;
                if (impl != null) {
                    Module1.epc(impl, value);
                    GC.KeepAlive(this);
                }
            }
        }
        public unsafe bool LastMethodSuccess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsJwt* impl = this.m_impl;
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
                ClsJwt* impl = this.m_impl;
                if (impl != null) {
                    Module1.ate((ClsBase*)impl, value);
                    GC.KeepAlive(this);
                }
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                this.jeu();
            }
            else {
                this.jev();
            }
        }
        /// <summary>
        /// After Dispose(true) runs jeu, finalization is suppressed so jev is not reached for this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

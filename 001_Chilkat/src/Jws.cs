/*
 * Wraps a native ClsJws object. Construction adopts a pointer or gets a new one from Module1.eos
 * and hands any non-null pointer to Module1.auf, the properties read and write through Module1
 * functions, and Dispose routes to jer or jes. NumSignatures is read-only, while PreferCompact and
 * PreferFlattened are two separate flags. Every property tolerates a null pointer by returning
 * false or 0 or by ignoring the write.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {
    public partial class Jws : System.IDisposable {
        private object m_lockImpl;
        private unsafe ClsJws* m_impl;
        /// <summary>
        /// The cast to ClsJws* is unchecked, so a pointer to another native type would be passed as
        /// is to the Jws-specific Module1 functions.
        /// </summary>
        public unsafe Jws(void* impl)
        {
            this.m_impl = (ClsJws*)impl;
            this.m_lockImpl = new object();
            ClsJws* impl2 = this.m_impl;
            if (impl2 != null) {
                Module1.auf((RefCountedObject*)impl2);
            }
            Module1.ta = 864;
            GC.KeepAlive(this);
        }
        public unsafe Jws()
        {
            this.m_lockImpl = new object();
            ClsJws* clsJws = Module1.eos();
            this.m_impl = clsJws;
            if (clsJws != null) {
                Module1.auf((RefCountedObject*)clsJws);
            }
            Module1.ta = 864;
            GC.KeepAlive(this);
        }
        public unsafe void* getImpl()
        {
            return this.m_impl;
        }
        /// <summary>
        /// Shares Module1.atf and Module1.ate with the other wrappers by viewing the pointer as
        /// ClsBase. A null pointer reads as false, which cannot be told apart from a false flag.
        /// </summary>
        public unsafe bool LastMethodSuccess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsJws* impl = this.m_impl;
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
                ClsJws* impl = this.m_impl;
                if (impl != null) {
                    Module1.ate((ClsBase*)impl, value);
                    GC.KeepAlive(this);
                }
            }
        }
        /// <summary>
        /// Read fresh from Module1.eor each time, and 0 when there is no native object.
        /// </summary>
        public unsafe int NumSignatures
        {
            get
            {
                ClsJws* impl = this.m_impl;
                if (impl == null) {
                    return 0;
                }
                int num = Module1.eor(impl);
                GC.KeepAlive(this);
                return num;
            }
        }
        public unsafe bool PreferCompact
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsJws* impl = this.m_impl;
                if (impl == null) {
                    return false;
                }
                bool num = Module1.eoq(impl);
                GC.KeepAlive(this);
                return num;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsJws* impl = this.m_impl;
                if (impl != null) {
                    Module1.eop(impl, value);
                    GC.KeepAlive(this);
                }
            }
        }
        /// <summary>
        /// Independent of PreferCompact: eon writes only this flag, so setting one does not reset
        /// the other.
        /// </summary>
        public unsafe bool PreferFlattened
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsJws* impl = this.m_impl;
                if (impl == null) {
                    return false;
                }
                bool num = Module1.eoo(impl);
                GC.KeepAlive(this);
                return num;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsJws* impl = this.m_impl;
                if (impl != null) {
                    Module1.eon(impl, value);
                    GC.KeepAlive(this);
                }
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                this.jer();
            }
            else {
                this.jes();
            }
        }
        /// <summary>
        /// Disposes through the true branch (jer) and suppresses finalization. Repeated calls run
        /// jer again.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

/*
 * Wraps a native ClsLog object and exposes only the shared status flag. Construction adopts a
 * pointer or creates one through Module1.eps and hands any non-null pointer to Module1.auf.
 * Dispose selects jex for an explicit call or jey otherwise.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {
    public partial class Log : System.IDisposable {
        private object m_lockImpl;
        private unsafe ClsLog* m_impl;
        public unsafe Log(void* impl)
        {
            this.m_impl = (ClsLog*)impl;
            this.m_lockImpl = new object();
            ClsLog* impl2 = this.m_impl;
            if (impl2 != null) {
                Module1.auf((RefCountedObject*)impl2);
            }
            Module1.ta = 864;
            GC.KeepAlive(this);
        }
        /// <summary>
        /// Creates its native object through Module1.eps. A null result leaves the wrapper
        /// constructed, but LastMethodSuccess then reads false and ignores writes.
        /// </summary>
        public unsafe Log()
        {
            this.m_lockImpl = new object();
            ClsLog* clsLog = Module1.eps();
            this.m_impl = clsLog;
            if (clsLog != null) {
                Module1.auf((RefCountedObject*)clsLog);
            }
            Module1.ta = 864;
            GC.KeepAlive(this);
        }
        public unsafe void* getImpl()
        {
            return this.m_impl;
        }
        /// <summary>
        /// Uses the common ClsBase functions atf and ate. With a null pointer it reports false and
        /// drops writes.
        /// </summary>
        public unsafe bool LastMethodSuccess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsLog* impl = this.m_impl;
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
                ClsLog* impl = this.m_impl;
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
                this.jex();
            }
            else {
                this.jey();
            }
        }
        /// <summary>
        /// Runs Dispose(true), which calls jex, and then suppresses finalization so jey is not run
        /// later. GC.KeepAlive keeps the wrapper reachable until both steps finish.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

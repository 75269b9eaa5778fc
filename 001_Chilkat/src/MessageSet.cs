/*
 * Wraps a native ClsMessageSet pointer in m_impl, made by Module1.ezo or passed in by a caller.
 * Through Module1 it exposes Count, a settable HasUids flag and LastMethodSuccess. Both
 * constructors apply auf to a non-null pointer. LoadTaskResult replaces the pointer with one taken
 * from a finished Task, applying axx to the old one and auf to the new. Getters fall back to 0 or
 * false and setters do nothing when m_impl is null.
 */
namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;

    public partial class MessageSet : IDisposable
    {
        private object m_lockImpl;

        private unsafe ClsMessageSet* m_impl;

        public unsafe void* getImpl() {
            return m_impl;
        }

        /// <summary>
        /// Adopts a caller's pointer without validation; passing null gives a wrapper whose Count
        /// is 0 and whose flags read false.
        /// </summary>
        public unsafe MessageSet(void* impl) {
            m_impl = (ClsMessageSet*)impl;
            m_lockImpl = new object();
            ClsMessageSet* c = m_impl;
            if (c != null) {
                Module1.auf((RefCountedObject*)c);
            }
            Module1.ta = 864;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Pointer comes from Module1.ezo; auf is skipped when that returns null.
        /// </summary>
        public unsafe MessageSet() {
            m_lockImpl = new object();
            ClsMessageSet* c = Module1.ezo();
            m_impl = c;
            if (c != null) {
                Module1.auf((RefCountedObject*)c);
            }
            Module1.ta = 864;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Read-only; 0 both for a null m_impl and for a native count of 0.
        /// </summary>
        public unsafe int Count {
            get {
                ClsMessageSet* c = m_impl;
                if (c == null) {
                    return 0;
                }
                int e = Module1.ezn(c);
                GC.KeepAlive(this);
                return e;
            }
        }

        /// <summary>
        /// Settable flag forwarded to ezl. Assigning while m_impl is null does nothing, and the
        /// getter then reports false.
        /// </summary>
        public unsafe bool HasUids {
            get {
                ClsMessageSet* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.ezm(c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsMessageSet* c = m_impl;
                if (c != null) {
                    Module1.ezl(c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        public unsafe bool LastMethodSuccess {
            get {
                ClsMessageSet* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.atf((ClsBase*)c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsMessageSet* c = m_impl;
                if (c != null) {
                    Module1.ate((ClsBase*)c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Same flow as Mailboxes.LoadTaskResult, but bcq is given the constant 12u. Any null along
        /// the way returns false with m_impl untouched.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool LoadTaskResult(Task task) {
            if (task == null) {
                return false;
            }
            ClsTask* taskImpl = (ClsTask*)task.getImpl();
            if (taskImpl == null) {
                GC.KeepAlive(this);
                return false;
            }
            ClsMessageSet* result = (ClsMessageSet*)Module1.bcq(taskImpl, 12u);
            if (result == null) {
                GC.KeepAlive(this);
                return false;
            }
            // The old pointer gets axx before the new one gets auf and is stored, so the wrapper
            // never keeps both.
            ClsMessageSet* previous = m_impl;
            if (previous != null) {
                Module1.axx((RefCountedObject*)previous);
            }
            Module1.auf((RefCountedObject*)result);
            m_impl = result;
            return true;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // True means an explicit Dispose call and goes to ReleaseManaged. False means the finalizer and
            // goes to ReleaseUnmanaged.
            if (disposing) {
                ReleaseManaged();
            } else {
                ReleaseUnmanaged();
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

/*
 * Wraps a native ClsMailboxes pointer in m_impl, taking it either from a caller or from
 * Module1.eyc, and reads its Count and LastMethodSuccess through Module1. Each constructor applies
 * Module1.auf to a non-null pointer it takes on. LoadTaskResult can later swap in a pointer
 * produced from a finished Task, applying axx to the old one and auf to the new. Getters return
 * defaults and setters do nothing while m_impl is null.
 */
namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;

    public partial class Mailboxes : IDisposable {

        private object m_lockImpl;

        private unsafe ClsMailboxes* m_impl;

        public unsafe void* getImpl() {
            return m_impl;
        }

        /// <summary>
        /// Adopts a pointer supplied by other code, cast to ClsMailboxes* without checks. A null
        /// pointer yields a wrapper whose properties all return defaults.
        /// </summary>
        public unsafe Mailboxes(void* impl) {
            m_impl = (ClsMailboxes*)impl;
            m_lockImpl = new object();
            ClsMailboxes* c = m_impl;
            if (c != null) {
                Module1.auf((RefCountedObject*)c);
            }
            Module1.ta = 864;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Takes its pointer from Module1.eyc. If that returns null, auf is skipped and every
        /// property falls back to its default.
        /// </summary>
        public unsafe Mailboxes() {
            m_lockImpl = new object();
            ClsMailboxes* c = Module1.eyc();
            m_impl = c;
            if (c != null) {
                Module1.auf((RefCountedObject*)c);
            }
            Module1.ta = 864;
            GC.KeepAlive(this);
        }

        public unsafe int Count {
            get {
                ClsMailboxes* c = m_impl;
                if (c == null) {
                    return 0;
                }
                int e = Module1.eyb(c);
                GC.KeepAlive(this);
                return e;
            }
        }

        /// <summary>
        /// Goes through a ClsBase* cast using the same atf and ate calls as MessageSet and SshKey.
        /// </summary>
        public unsafe bool LastMethodSuccess {
            get {
                ClsMailboxes* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.atf((ClsBase*)c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsMailboxes* c = m_impl;
                if (c != null) {
                    Module1.ate((ClsBase*)c, value);
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Returns false and leaves m_impl unchanged if task is null, if its pointer is null, or if
        /// bcq returns null for the constant 27u. Only a non-null result replaces m_impl.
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
            ClsMailboxes* result = (ClsMailboxes*)Module1.bcq(taskImpl, 27u);
            if (result == null) {
                GC.KeepAlive(this);
                return false;
            }
            // axx is applied to the old pointer and auf to the new one; afterwards the wrapper
            // holds only the new pointer.
            ClsMailboxes* previous = m_impl;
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

/*
 * Wraps a native ClsSshKey pointer in m_impl and exposes read-only checks through Module1:
 * IsDsaKey, IsPrivateKey and IsRsaKey, plus LastMethodSuccess. The pointer comes from Module1.hal
 * or from the caller, and each constructor applies auf when it is non-null. Every getter returns
 * false when m_impl is null. Dispose sends explicit disposal to ReleaseManaged and finalization to
 * ReleaseUnmanaged.
 */
namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;

    public partial class SshKey : IDisposable {

        private object m_lockImpl;

        private unsafe ClsSshKey* m_impl;

        public unsafe void* getImpl() {
            return m_impl;
        }

        /// <summary>
        /// Adopts a caller's pointer cast to ClsSshKey*; a null pointer leaves every property
        /// reading false.
        /// </summary>
        public unsafe SshKey(void* impl) {
            m_impl = (ClsSshKey*)impl;
            m_lockImpl = new object();
            ClsSshKey* c = m_impl;
            if (c != null) {
                Module1.auf((RefCountedObject*)c);
            }
            Module1.ta = 864;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Pointer comes from Module1.hal; auf is skipped if that returns null.
        /// </summary>
        public unsafe SshKey() {
            m_lockImpl = new object();
            ClsSshKey* c = Module1.hal();
            m_impl = c;
            if (c != null) {
                Module1.auf((RefCountedObject*)c);
            }
            Module1.ta = 864;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// IsDsaKey and IsRsaKey are separate native calls. With a null m_impl both return false,
        /// so false from both does not show what kind of key is held.
        /// </summary>
        public unsafe bool IsDsaKey {
            get {
                ClsSshKey* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.hai(c);
                GC.KeepAlive(this);
                return e;
            }
        }

        /// <summary>
        /// False both when m_impl is null and when the native side reports false.
        /// </summary>
        public unsafe bool IsPrivateKey {
            get {
                ClsSshKey* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.hah(c);
                GC.KeepAlive(this);
                return e;
            }
        }

        public unsafe bool IsRsaKey {
            get {
                ClsSshKey* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.hag(c);
                GC.KeepAlive(this);
                return e;
            }
        }

        public unsafe bool LastMethodSuccess {
            get {
                ClsSshKey* c = m_impl;
                if (c == null) {
                    return false;
                }
                bool e = Module1.atf((ClsBase*)c);
                GC.KeepAlive(this);
                return e;
            }
            set {
                ClsSshKey* c = m_impl;
                if (c != null) {
                    Module1.ate((ClsBase*)c, value);
                    GC.KeepAlive(this);
                }
            }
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

        /// <summary>
        /// Runs ReleaseManaged through Dispose(true), then suppresses finalization so
        /// ReleaseUnmanaged is not also run later for this object.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

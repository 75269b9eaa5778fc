/*
 * Wraps a native ClsBinData pointer in a disposable managed object. Either constructor stores the
 * pointer in m_impl, passes a non-null one to Module1.auf as a RefCountedObject, and writes
 * Module1.ta. After that, each property reads or writes through a Module1 function on the pointer
 * and returns false or 0 when the pointer is null. The public Dispose and the finalizer both go
 * through Dispose(bool), which chooses a release path according to its caller.
 */
namespace Chilkat
{
    using System;
    using System.Runtime.InteropServices;

    /// <include file='includes/BinData_xml.xml' path='doc/class/member' />
    public partial class BinData : IDisposable
    {
        private object m_lockImpl;
        /// <summary>
        /// Every member acts on this pointer. It may be null, and then every getter returns its
        /// default and every setter does nothing.
        /// </summary>
        private unsafe ClsBinData *m_impl;

        /// <summary>
        /// Wraps an existing native implementation.
        /// </summary>
        public unsafe BinData(void * impl)
        {
            // The pointer is adopted as given, so this wrapper and whoever supplied it refer to
            // the same native object.
            m_impl = (ClsBinData *)impl;
            m_lockImpl = new object();
            ClsBinData *instance = m_impl;
            if (instance != null)
            {
                // Module1.auf is called only for a non-null pointer, cast to RefCountedObject. A
                // null pointer is stored without that call.
                Module1.auf((RefCountedObject *)instance);
            }
            // Module1.ta is static, so constructing any of these wrappers writes the same value
            // 0x360 to it.
            Module1.ta = 0x360;
            // Keeps this object reachable to this point, so the finalizer cannot run while
            // construction still uses the native pointer.
            GC.KeepAlive(this);
        }


        /// <summary>
        /// A set of raw bytes.
        /// </summary>
        /// <see cref="Chilkat.BinData" />
        public unsafe BinData()
        {
            m_lockImpl = new object();
            // Module1.baj supplies the native object. Its result is null-checked before
            // Module1.auf, so a null result leaves m_impl null and the instance inert.
            ClsBinData *instance = Module1.baj();
            m_impl = instance;
            if (instance != null)
            {
                Module1.auf((RefCountedObject *)instance);
            }
            Module1.ta = 0x360;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns a pointer to the native implementation.
        /// </summary>
        public unsafe void * getImpl()
        {
            return this.m_impl;
        }


        /// <summary>
        /// Indicates the success or failure of the most recent method called.
        /// </summary>
        public unsafe bool LastMethodSuccess
        {
            // U1 marshals the bool as a single byte across the native boundary.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsBinData *impl = this.m_impl;
                if (impl == null)
                {
                    return false;
                }
                // The pointer is cast to ClsBase because atf and ate take the base type. The other
                // wrappers make the same calls for LastMethodSuccess.
                bool returnValue = Module1.atf((ClsBase *)impl);
                GC.KeepAlive(this);
                return returnValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsBinData *impl = this.m_impl;
                if (impl != null)
                {
                    Module1.ate((ClsBase *)impl, value);
                    GC.KeepAlive(this);
                }
            }
        }


        /// <summary>
        /// The number of bytes contained within.
        /// </summary>
        public unsafe int NumBytes
        {
            get
            {
                ClsBinData *impl = this.m_impl;
                if (impl == null)
                {
                    return 0;
                }
                // A null impl reports 0, the same as a native object holding no bytes.
                int returnValue = Module1.bai(impl);
                GC.KeepAlive(this);
                return returnValue;
            }
        }


        /// <summary>
        /// Called from Dispose and the finalizer to release the unmanaged resources.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            unsafe
            {
                // disposing is true from the public Dispose and false from the finalizer, so only
                // one of the two release calls runs per invocation.
                if (disposing)
                {
                    ReleaseManaged();
                }
                else
                {
                    ReleaseUnmanaged();
                }
            }
        }

        /// <summary>
        /// Finalizes (destructs) an instance of the class.
        /// </summary>
        ~BinData()
        {
            Dispose(false);
            return;
        }


        /// <summary>
        /// Must be called when you are finished using an instance of this class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from later calling Dispose(false) on an object already released
            // through Dispose(true).
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

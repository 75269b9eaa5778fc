/*
 * Wraps a native ClsStringTable pointer for managed callers, exposing its count and the shared
 * success flag. The pointer constructor adopts an existing object, and the default constructor
 * asks Module1.hjt for a new one. Both pass a non-null pointer to Module1.auf and write
 * Module1.ta. Each property tolerates a null pointer, and disposal is routed through Dispose(bool)
 * from both the public Dispose and the finalizer.
 */
namespace Chilkat
{
    using System;
    using System.Runtime.InteropServices;

    /// <include file='includes/StringTable_xml.xml' path='doc/class/member' />
    public partial class StringTable : IDisposable
    {
        private object m_lockImpl;
        /// <summary>
        /// All members act through this pointer. When it is null, Count reads 0 and
        /// LastMethodSuccess reads false.
        /// </summary>
        private unsafe ClsStringTable *m_impl;

        /// <summary>
        /// Wraps an existing native implementation.
        /// </summary>
        public unsafe StringTable(void * impl)
        {
            // The supplied pointer is adopted without copying, so both sides share one native
            // table.
            m_impl = (ClsStringTable *)impl;
            m_lockImpl = new object();
            ClsStringTable *instance = m_impl;
            if (instance != null)
            {
                // Module1.auf receives the pointer only when it is non-null.
                Module1.auf((RefCountedObject *)instance);
            }
            Module1.ta = 0x360;
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Creates an instance of the StringTable object in memory.
        /// </summary>
        /// <see cref="Chilkat.StringTable" />
        public unsafe StringTable()
        {
            m_lockImpl = new object();
            // Module1.hjt creates the native table. A null result leaves the wrapper inert.
            ClsStringTable *instance = Module1.hjt();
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
            // Returns the raw pointer with no Module1 call, so the pointer constructor can wrap it
            // again and call Module1.auf once more.
            return this.m_impl;
        }


        /// <summary>
        /// The number of strings loaded with LoadFromTabDelimited or LoadFromCrlf.
        /// </summary>
        public unsafe int Count
        {
            get
            {
                ClsStringTable *impl = this.m_impl;
                if (impl == null)
                {
                    return 0;
                }
                // Read-only. A null impl reports 0, the same as a table with no strings loaded.
                int returnValue = Module1.hjs(impl);
                GC.KeepAlive(this);
                return returnValue;
            }
        }


        /// <summary>
        /// Indicates the success or failure of the most recent method called.
        /// </summary>
        public unsafe bool LastMethodSuccess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsStringTable *impl = this.m_impl;
                if (impl == null)
                {
                    return false;
                }
                // Same ClsBase call as in the other wrappers. A null impl reads false.
                bool returnValue = Module1.atf((ClsBase *)impl);
                GC.KeepAlive(this);
                return returnValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsStringTable *impl = this.m_impl;
                if (impl != null)
                {
                    // Writes to a null impl are dropped silently.
                    Module1.ate((ClsBase *)impl, value);
                    GC.KeepAlive(this);
                }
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
                // disposing selects ReleaseManaged for explicit disposal and ReleaseUnmanaged for
                // the finalizer path.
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
        ~StringTable()
        {
            // The finalizer passes false, so only ReleaseUnmanaged runs here.
            Dispose(false);
            return;
        }


        /// <summary>
        /// Must be called when you are finished using an instance of this class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization stops Dispose(false) from also running on an object already
            // disposed explicitly.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

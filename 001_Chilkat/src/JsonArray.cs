namespace Chilkat {
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

                /// <summary>
                /// CLASS: JsonArray
                /// </summary>
public class JsonArray : IDisposable {

        /// <summary>
        /// Used to lock to object before making async method calls that could interfere with another thread.
        /// </summary>
        private Object m_lockImpl;

        /// <summary>
        /// Holds one counted reference on the native JSON array, and null means none exists.
        /// Formatting and search settings live on the native side, so they are lost once it is
        /// released.
        /// </summary>
        private unsafe ClsJsonArray* m_impl;

        /// <summary>
        /// Set by the first explicit Dispose, so the 864 memory-use unit is given back only once.
        /// </summary>
        private bool m_memUseReturned;

        // This constructor is called from the Array_ functions.
        // To create and return a new object from a Array_ function,
        // a new object of the same type must be instantiate and the impl must be the pointer
        // to the Chilkat C++ object.
        public unsafe JsonArray(void *impl)
                        {
                                // Adds a separate reference, so the caller's own reference stays
                                // the caller's to release.
                                m_impl = (ClsJsonArray *)impl;
                                m_lockImpl = new Object();
                                if (m_impl != null) Module1.ChilkatObjectInc((ClsBase *)m_impl);
            // Added unconditionally, to balance the subtraction in the first Dispose(true).
            Module1.ChilkatMemUseInc(864);
                                GC.KeepAlive(this);
                        }

        /// <summary>
        /// Creates a new JsonArray backed by a new native object.
        /// </summary>
        public unsafe JsonArray()
                        {
                                m_lockImpl = new Object();
                                // If creation fails, Size reads 0 and every setter is ignored.
                                m_impl = Module1.JsonArray_Create();
                                if (m_impl != null) Module1.ChilkatObjectInc((ClsBase *)m_impl);
            Module1.ChilkatMemUseInc(864);
                                GC.KeepAlive(this);
                        }

        /// <summary>
        /// For internal DLL usage only.
        /// </summary>
        public unsafe void *getImpl()
                        {
                                return m_impl;
                        }
                public unsafe bool EmitCompact {
                    [return:MarshalAs(UnmanagedType.U1)]
                    get {
                        if (m_impl == null) { return false; }
                            
                        bool retVal;
                        // False is also what a disposed wrapper reports, so it does not reflect
                        // the formatting state in that case.
                        retVal = Module1.JsonArray_getEmitCompact( m_impl);
                        GC.KeepAlive(this);
                        return retVal;
                    }
                    [param:MarshalAs(UnmanagedType.U1)]
                    set {
                        if (m_impl == null) { return ; }
                            

                        // Affects only output produced after this call. Output already emitted is
                        // unchanged.
                        Module1.JsonArray_putEmitCompact( m_impl,value);
                        GC.KeepAlive(this);
                    }
                }
                public unsafe bool EmitCrlf {
                    [return:MarshalAs(UnmanagedType.U1)]
                    get {
                        if (m_impl == null) { return false; }
                            
                        bool retVal;
                        retVal = Module1.JsonArray_getEmitCrlf( m_impl);
                        GC.KeepAlive(this);
                        return retVal;
                    }
                    [param:MarshalAs(UnmanagedType.U1)]
                    set {
                        if (m_impl == null) { return ; }
                            

                        // Silently dropped when m_impl is null.
                        Module1.JsonArray_putEmitCrlf( m_impl,value);
                        GC.KeepAlive(this);
                    }
                }

        /// <summary>
        /// The starting index to be used by the *FindRecord methods. This allows for searching for multiple records with the same
        /// values within elements.
        /// </summary>
                public unsafe int FindStartIndex {
                    get {
                        if (m_impl == null) { return 0; }
                            
                        int retVal;
                        // Reads 0 when disposed, which is the same as a search starting at the
                        // first element.
                        retVal = Module1.JsonArray_getFindStartIndex( m_impl);
                        GC.KeepAlive(this);
                        return retVal;
                    }
                    set {
                        if (m_impl == null) { return ; }
                            
                        // Set this past a match to find the next record with the same values. For
                        // example, after a match at index 2, setting 3 resumes the search from the
                        // following element.
                        Module1.JsonArray_putFindStartIndex( m_impl,value);
                        GC.KeepAlive(this);
                    }
                }

        /// <summary>
        /// Check the LastMethodSuccess property to determine if the method succeeded (true) or failed (false).
        /// Most methods and properties of the Chilkat classes set this property indicating if they were successful
        /// or not.  For example, if the property value or method return value is "", then LastMethodSuccess will
        /// also be set to false when the reason it is blank is because of an error.
        /// </summary>
                public unsafe bool LastMethodSuccess {
                    [return:MarshalAs(UnmanagedType.U1)]
                    get {
                        if (m_impl == null) { return false; }
                        bool retVal;
                        retVal = Module1.ChilkatObject_getLastMethodSuccess((ClsBase *) m_impl);
                        GC.KeepAlive(this);
                        return retVal;
                    }
                    [param:MarshalAs(UnmanagedType.U1)]
                    set {
                        if (m_impl == null) { return ; }
                        Module1.ChilkatObject_setLastMethodSuccess((ClsBase *) m_impl,value);
                        GC.KeepAlive(this);
                    }
                }
                public unsafe int Size {
                    get {
                        if (m_impl == null) { return 0; }
                            
                        int retVal;
                        // Zero is returned both for an empty array and for a disposed wrapper.
                        retVal = Module1.JsonArray_getSize( m_impl);
                        GC.KeepAlive(this);
                        return retVal;
                    }
                }

                /// <summary>
                /// Called from Dispose() to free managed and unmanaged resources.
                /// </summary>
                [HandleProcessCorruptedStateExceptions]
                protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
                {
                        // The 864 memory-use unit is given back only on the first explicit Dispose.
                        if (disposing) {
                                unsafe {
                                    if (m_impl != null) Module1.ChilkatObjectDec((ClsBase *)m_impl);
                                    // Cleared so that the finalizer, or a repeated Dispose, does
                                    // not release the reference a second time.
                                    m_impl = null;
                                    if (!m_memUseReturned) Module1.ChilkatMemUseDec(864);
                                    m_memUseReturned = true;
                                }
                        }
                        else {
                                unsafe {
                                    // The finalizer path leaves the memory-use count unchanged.
                                    if (m_impl != null) Module1.ChilkatObjectDec((ClsBase *)m_impl);
                                    m_impl = null;
                                }
                        }
                }

                ~JsonArray()
                {
                        Dispose(false);
                }

                /// <summary>
                /// Explicitly frees the memory consumed by the native Chilkat object and associated resources.
                /// The JsonArray object should not be used after Dispose is called on it.  Dispose needs to be called
                /// to avoid memory leaks.
                /// </summary>
                public void Dispose()
                {
                        Dispose(true);
                        // Skips finalization because no native reference remains.
                        GC.SuppressFinalize(this);
                        GC.KeepAlive(this);
                }

} // End of JsonArray
}

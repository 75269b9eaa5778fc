namespace Chilkat {
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

                /// <summary>
                /// CLASS: HttpResponse
                /// </summary>
public class HttpResponse : IDisposable {

        /// <summary>
        /// Used to lock to object before making async method calls that could interfere with another thread.
        /// </summary>
        private Object m_lockImpl;

        /// <summary>
        /// Holds one reference on the native object, taken through ChilkatObjectInc and given back
        /// through ChilkatObjectDec in Dispose or when LoadTaskResult replaces it. Null means no
        /// native object, and every member then returns a default value instead of calling into
        /// Module1.
        /// </summary>
        private unsafe ClsHttpResponse* m_impl;

        /// <summary>
        /// Set by the first explicit Dispose, so the 864 memory-use unit is given back only once.
        /// </summary>
        private bool m_memUseReturned;

        // This constructor is called from the Array_ functions.
        // To create and return a new object from a Array_ function,
        // a new object of the same type must be instantiate and the impl must be the pointer
        // to the Chilkat C++ object.
        public unsafe HttpResponse(void *impl)
                        {
                                // The wrapper does not take over the caller's reference. It adds
                                // its own reference, so the caller still owns, and must release,
                                // the one it passed in.
                                m_impl = (ClsHttpResponse *)impl;
                                m_lockImpl = new Object();
                                if (m_impl != null) Module1.ChilkatObjectInc((ClsBase *)m_impl);
            // The accounting is done even when impl is null, so that it balances the
            // ChilkatMemUseDec(864) that the first Dispose(true) performs.
            Module1.ChilkatMemUseInc(864);
                                // Keeps this wrapper reachable until the constructor finishes, so
                                // the finalizer cannot release m_impl partway through.
                                GC.KeepAlive(this);
                        }

        /// <summary>
        /// Creates a new HttpResponse backed by a new native object.
        /// </summary>
        public unsafe HttpResponse()
                        {
                                m_lockImpl = new Object();
                                // If creation fails, m_impl stays null and the object behaves as
                                // empty, returning zero or false from its properties.
                                m_impl = Module1.HttpResponse_Create();
                                if (m_impl != null) Module1.ChilkatObjectInc((ClsBase *)m_impl);
            // Must match the 864 that Dispose(true) subtracts. Changing one without the other
            // skews the running memory-use count.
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

        /// <summary>
        /// A property that returns the Content-Length in an HTTP response header.  If no Content-Length header is
        /// present, then this value is 0.
        /// </summary>
                public unsafe uint ContentLength {
                    get {
                        lock (m_lockImpl) {
                            // Zero here cannot tell a disposed or empty wrapper apart from a response
                            // that had no Content-Length header.
                            if (m_impl == null) { return 0; }
                            
                            uint retVal;
                            retVal = Module1.HttpResponse_getContentLength( m_impl);
                            // Called after the native call so the finalizer cannot release m_impl
                            // while the native side is still using it. Every member that touches
                            // m_impl follows this pattern.
                            GC.KeepAlive(this);
                            return retVal;
                        }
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
                        lock (m_lockImpl) {
                            if (m_impl == null) { return false; }
                            bool retVal;
                            // Reads through the ClsBase cast, because this flag lives in state that
                            // all the wrapper types share.
                            retVal = Module1.ChilkatObject_getLastMethodSuccess((ClsBase *) m_impl);
                            GC.KeepAlive(this);
                            return retVal;
                        }
                    }
                    [param:MarshalAs(UnmanagedType.U1)]
                    set {
                        lock (m_lockImpl) {
                            if (m_impl == null) { return ; }
                            Module1.ChilkatObject_setLastMethodSuccess((ClsBase *) m_impl,value);
                            GC.KeepAlive(this);
                        }
                    }
                }

        /// <summary>
        /// The number of cookies that were received in the HTTP response.
        /// </summary>
                public unsafe int NumCookies {
                    get {
                        lock (m_lockImpl) {
                            if (m_impl == null) { return 0; }
                            
                            int retVal;
                            retVal = Module1.HttpResponse_getNumCookies( m_impl);
                            GC.KeepAlive(this);
                            return retVal;
                        }
                    }
                }

        /// <summary>
        /// The number of header fields in the HTTP response.
        /// </summary>
                public unsafe int NumHeaderFields {
                    get {
                        lock (m_lockImpl) {
                            if (m_impl == null) { return 0; }
                            
                            int retVal;
                            retVal = Module1.HttpResponse_getNumHeaderFields( m_impl);
                            GC.KeepAlive(this);
                            return retVal;
                        }
                    }
                }

        /// <summary>
        /// The 3-digit status code of the HTTP response.
        /// </summary>
                public unsafe int StatusCode {
                    get {
                        lock (m_lockImpl) {
                            if (m_impl == null) { return 0; }
                            
                            int retVal;
                            retVal = Module1.HttpResponse_getStatusCode( m_impl);
                            GC.KeepAlive(this);
                            return retVal;
                        }
                    }
                }

        /// <summary>
        /// For use by Chilkat DLL only.
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)]
                        public unsafe bool LoadTaskResult(Task task)
        {
            if (task == null) {
                return false;
            }
            // A Task that has already been disposed, or was never backed by a native object,
            // yields null here and the load fails without changing this object.
            ClsTask *impl_task = (ClsTask *)task.getImpl();
            if (impl_task == null) {
                                GC.KeepAlive(this);
                return false;
            }

            // Requests the task's result object using kind code 10. The returned pointer is
            // treated as a ClsHttpResponse.
            ClsHttpResponse *impl_new = (ClsHttpResponse *)Module1.ClsTask_GetResultObject(impl_task, 10);
            if (impl_new == null) {
                GC.KeepAlive(this);
                return false;
            }

            // The old native object is released before the new one is adopted. When the task
            // returns the same object already held, the count drops by one and then rises by one,
            // which assumes the task still holds its own reference. The swap holds m_lockImpl, as
            // the properties do while they use m_impl.
            lock (m_lockImpl) {
                if (m_impl != null) Module1.ChilkatObjectDec((ClsBase *)m_impl);
                Module1.ChilkatObjectInc((ClsBase *)impl_new);
                // Memory accounting is not adjusted here, because the wrapper itself still counts as a
                // single 864 unit.
                m_impl = impl_new;
            }

            GC.KeepAlive(this);
            return true;
        }

                /// <summary>
                /// Called from Dispose() to free managed and unmanaged resources.
                /// </summary>
                [HandleProcessCorruptedStateExceptions]
                protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
                {
                        // Only the first explicit Dispose subtracts the 864. A wrapper freed by the
                        // finalizer never subtracts it.
                        if (disposing) {
                                unsafe {
                                    if (m_impl != null) Module1.ChilkatObjectDec((ClsBase *)m_impl);
                                    // Cleared after release so that a second Dispose call, or a
                                    // later finalizer run, does not release the same reference
                                    // twice.
                                    m_impl = null;
                                    if (!m_memUseReturned) Module1.ChilkatMemUseDec(864);
                                    m_memUseReturned = true;
                                }
                        }
                        else {
                                unsafe {
                                    if (m_impl != null) Module1.ChilkatObjectDec((ClsBase *)m_impl);
                                    m_impl = null;
                                }
                        }
                }

                ~HttpResponse()
                {
                        Dispose(false);
                }

                /// <summary>
                /// Explicitly frees the memory consumed by the native Chilkat object and associated resources.
                /// The HttpResponse object should not be used after Dispose is called on it.  Dispose needs to be called
                /// to avoid memory leaks.
                /// </summary>
                public void Dispose()
                {
                        Dispose(true);
                        // Once the native reference is gone, the finalizer has nothing left to do,
                        // so it is skipped.
                        GC.SuppressFinalize(this);
                        GC.KeepAlive(this);
                }

} // End of HttpResponse
}

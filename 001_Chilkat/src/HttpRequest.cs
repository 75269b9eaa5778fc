namespace Chilkat {
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

                /// <summary>
                /// CLASS: HttpRequest
                /// </summary>
public class HttpRequest : IDisposable {

        /// <summary>
        /// Used to lock to object before making async method calls that could interfere with another thread.
        /// </summary>
        private Object m_lockImpl;

        /// <summary>
        /// Holds one counted reference on the native request, and null means no native object. The
        /// same rules apply as for HttpResponse: members return defaults when null, and Dispose
        /// gives back the reference.
        /// </summary>
        private unsafe ClsHttpRequest* m_impl;

        // This constructor is called from the Array_ functions.
        // To create and return a new object from a Array_ function,
        // a new object of the same type must be instantiate and the impl must be the pointer
        // to the Chilkat C++ object.
        public unsafe HttpRequest(void *impl)
                        {
                                // Adds its own reference on top of the caller's, so both sides
                                // must release separately.
                                m_impl = (ClsHttpRequest *)impl;
                                m_lockImpl = new Object();
                                if (m_impl != null) Module1.ChilkatObjectInc((ClsBase *)m_impl);
            // Always added, even when impl is null, to stay symmetric with the unconditional
            // subtraction in Dispose(true).
            Module1.ChilkatMemUseInc(864);
                                GC.KeepAlive(this);
                        }

        /// <summary>
        /// Creates a new HttpRequest backed by a new native object.
        /// </summary>
        public unsafe HttpRequest()
                        {
                                m_lockImpl = new Object();
                                // A null result leaves an inert wrapper whose counts read as zero
                                // and whose setters do nothing.
                                m_impl = Module1.HttpRequest_Create();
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
                        // Shares the common success flag on the ClsBase part of the native object.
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

        /// <summary>
        /// The number of header fields in the HTTP request.
        /// </summary>
                public unsafe int NumHeaderFields {
                    get {
                        if (m_impl == null) { return 0; }
                            
                        int retVal;
                        retVal = Module1.HttpRequest_getNumHeaderFields( m_impl);
                        GC.KeepAlive(this);
                        return retVal;
                    }
                }

        /// <summary>
        /// The number of post params previously set by calling AddParam.
        /// </summary>
                public unsafe int NumParams {
                    get {
                        // Zero is also what a disposed wrapper reports, so it does not prove that
                        // no params were added.
                        if (m_impl == null) { return 0; }
                            
                        int retVal;
                        retVal = Module1.HttpRequest_getNumParams( m_impl);
                        GC.KeepAlive(this);
                        return retVal;
                    }
                }

        /// <summary>
        /// If true, then the charset specified in the ContentType header is emitted in the "Content-Type"
        /// header of the request.
        /// If false, then the "Content-Type" header does not include the charset.
        /// </summary>
                public unsafe bool SendCharset {
                    [return:MarshalAs(UnmanagedType.U1)]
                    get {
                        if (m_impl == null) { return false; }
                            
                        bool retVal;
                        retVal = Module1.HttpRequest_getSendCharset( m_impl);
                        GC.KeepAlive(this);
                        return retVal;
                    }
                    [param:MarshalAs(UnmanagedType.U1)]
                    set {
                        if (m_impl == null) { return ; }
                            
                        // Silently ignored once the wrapper is disposed. No error is raised and
                        // LastMethodSuccess is not touched.
                        Module1.HttpRequest_putSendCharset( m_impl,value);
                        GC.KeepAlive(this);
                    }
                }

                /// <summary>
                /// Called from Dispose() to free managed and unmanaged resources.
                /// </summary>
                [HandleProcessCorruptedStateExceptions]
                protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
                {
                        // The memory-use decrement happens only here, on an explicit Dispose. A
                        // finalizer run releases the native reference but leaves the 864 counted.
                        if (disposing) {
                                unsafe {
                                    if (m_impl != null) Module1.ChilkatObjectDec((ClsBase *)m_impl);
                                    // Nulling the pointer makes repeated Dispose calls, and the
                                    // finalizer that follows, harmless no-ops.
                                    m_impl = null;
                                    Module1.ChilkatMemUseDec(864);
                                }
                        }
                        else {
                                unsafe {
                                    if (m_impl != null) Module1.ChilkatObjectDec((ClsBase *)m_impl);
                                    m_impl = null;
                                }
                        }
                }

                ~HttpRequest()
                {
                        Dispose(false);
                }

                /// <summary>
                /// Explicitly frees the memory consumed by the native Chilkat object and associated resources.
                /// The HttpRequest object should not be used after Dispose is called on it.  Dispose needs to be called
                /// to avoid memory leaks.
                /// </summary>
                public void Dispose()
                {
                        Dispose(true);
                        // Prevents the finalizer from running Dispose(false) on an object that has
                        // already been released.
                        GC.SuppressFinalize(this);
                        GC.KeepAlive(this);
                }

} // End of HttpRequest
}

namespace Chilkat {
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

                /// <summary>
                /// CLASS: HttpCurl
                /// </summary>
public class HttpCurl : IDisposable {

        /// <summary>
        /// Used to lock to object before making async method calls that could interfere with another thread.
        /// </summary>
        private Object m_lockImpl;

        /// <summary>
        /// Holds one counted reference on the native curl object, and null means none exists.
        /// Events, properties and Dispose all depend on this single pointer.
        /// </summary>
        private unsafe ClsHttpCurl* m_impl;

        // This constructor is called from the Array_ functions.
        // To create and return a new object from a Array_ function,
        // a new object of the same type must be instantiate and the impl must be the pointer
        // to the Chilkat C++ object.
        public unsafe HttpCurl(void *impl)
                        {
                                // The caller keeps its own reference, and this wrapper adds a
                                // separate one that it releases in Dispose.
                                m_impl = (ClsHttpCurl *)impl;
                                m_lockImpl = new Object();
                                if (m_impl != null) Module1.ChilkatObjectInc((ClsBase *)m_impl);
            // Counted regardless of impl, to match the unconditional ChilkatMemUseDec(864) in
            // Dispose(true).
            Module1.ChilkatMemUseInc(864);
                                GC.KeepAlive(this);
                        }

        /// <summary>
        /// Creates a new HttpCurl backed by a new native object.
        /// </summary>
        public unsafe HttpCurl()
                        {
                                m_lockImpl = new Object();
                                // If creation fails, the object stays usable only as an empty
                                // shell: StatusCode and FailReason read 0.
                                m_impl = Module1.HttpCurl_Create();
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
                /// Fixed at true. The setter discards the value, so events cannot be switched off
                /// through this property.
                /// </summary>
                public bool EnableEvents {
            [return:MarshalAs(UnmanagedType.U1)]
            get {
                return true;
            }
                        [param:MarshalAs(UnmanagedType.U1)]
                        set {
                return ;
                        }
                }

        /// <summary>
        /// This event is fired by Chilkat when it is time to abort a task that is running in the background.
        /// </summary>
        public event AbortCheckEventHandler OnAbortCheck;

        /// <summary>
        /// This event is fired to call the raise_OnAbortCheck method.
        /// For internal use only.
        /// </summary>
                protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
                {
                        // A field-like event can become null between the check and the call if
                        // another thread unsubscribes. The check and the invoke read the field
                        // separately.
                        if (OnAbortCheck != null) {
                                OnAbortCheck(value0, value1);
                        }
                }

        /// <summary>
        /// Fires the OnAbortCheck event.
        /// This method is called from the Task class for internal usage.  It is used for firing events from
        /// a C++ callback function into C#/VB.NET.
        /// </summary>
        unsafe public void FireAbortCheck(object sender, AbortCheckEventArgs args)
        {
                        // Called from native callback dispatch. An exception thrown by a handler
                        // propagates out of this method into that dispatch path.
                        if (OnAbortCheck != null) {
                        OnAbortCheck(sender, args);
                        }
                }

        /// <summary>
        /// This event is fired by Chilkat to indicate what percentage of the total work to be performed is complete.
        /// It is only fired from methods where the granularity of the work is easily translated to a percentage.
        /// For example, the percent done for the download of a remote file is easily estimated therefore the
        /// PercentDone callback will be fired for such a download.  The PercentDone callback is fired for
        /// zipping and unzipping files.  The PercentDone callback is fired for sending emails or getting
        /// emails (where each email contributes equally to the percentage done).
        /// </summary>
        public event PercentDoneEventHandler OnPercentDone;

        /// <summary>
        /// This event is fired to call the raise_OnPercentDone method.
        /// For internal use only.
        /// </summary>
                protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
                {
                        if (OnPercentDone != null) {
                                OnPercentDone(value0, value1);
                        }
                }

        /// <summary>
        /// Fires the OnPercentDone event.
        /// This method is called from the Task class for internal usage.  It is used for firing events from
        /// a C++ callback function into C#/VB.NET.
        /// </summary>
        unsafe public void FirePercentDone(object sender, PercentDoneEventArgs args)
        {
                        // With no subscriber, progress notifications are simply dropped.
                        if (OnPercentDone != null) {
                        OnPercentDone(sender, args);
                        }
                }

        /// <summary>
        /// This event (void SubName(Chilkat_dot_ProgressInfoEventArgs args)) is fired by Chilkat to give textual
        /// descriptions of processing events. These are subject to change and not to be depended upon.  They are
        /// only for use in application-specific logging and/or debugging.
        /// </summary>
        public event ProgressInfoEventHandler OnProgressInfo;

        /// <summary>
        /// This event is fired to call the raise_OnProgressInfo method.
        /// For internal use only.
        /// </summary>
                protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
                {
                        if (OnProgressInfo != null) {
                                OnProgressInfo(value0, value1);
                        }
                }

        /// <summary>
        /// Fires the OnProgressInfo event.
        /// This method is called from the Task class for internal usage.  It is used for firing events from
        /// a C++ callback function into C#/VB.NET.
        /// </summary>
        unsafe public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
        {
                        // Texts passed through here are diagnostic only, so handlers should not
                        // parse them.
                        if (OnProgressInfo != null) {
                        OnProgressInfo(sender, args);
                        }
                }

        /// <summary>
        /// This event (void SubName(Chilkat_dot_TextDataEventArgs args)) is fired by Chilkat methods to provide
        /// a string of arbitrary text data that has been received.
        /// </summary>
        public event TextDataEventHandler OnTextData;

        /// <summary>
        /// This event is fired to call the raise_OnTextData method.
        /// For internal use only.
        /// </summary>
                protected void raise_OnTextData(object value0, TextDataEventArgs value1)
                {
                        if (OnTextData != null) {
                                OnTextData(value0, value1);
                        }
                }

        /// <summary>
        /// Fires the OnTextData event.
        /// This method is called from the Task class for internal usage.  It is used for firing events from
        /// a C++ callback function into C#/VB.NET.
        /// </summary>
        unsafe public void FireTextData(object sender, TextDataEventArgs args)
        {
                        if (OnTextData != null) {
                        OnTextData(sender, args);
                        }
                }

        /// <summary>
        /// This event is fired by Chilkat to provide a chunk of arbitrary binary data that has been received.
        /// </summary>
        public event BinaryDataEventHandler OnBinaryData;

        /// <summary>
        /// This event is fired to call the raise_OnBinaryData method.
        /// For internal use only.
        /// </summary>
                protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1)
                {
                        if (OnBinaryData != null) {
                                OnBinaryData(value0, value1);
                        }
                }

        /// <summary>
        /// Fires the OnBinaryData event.
        /// This method is called from the Task class for internal usage.  It is used for firing events from
        /// a C++ callback function into C#/VB.NET.
        /// </summary>
        unsafe public void FireBinaryData(object sender, BinaryDataEventArgs args)
        {
                        if (OnBinaryData != null) {
                        // The handler runs synchronously on whatever thread the native callback
                        // uses, so a slow handler delays the transfer.
                        OnBinaryData(sender, args);
                        }
                }

        /// <summary>
        /// This event is fired when an asynchronous background task/thread has terminated.  For example, this event is fired when
        /// the task performed by Socket::ConnectAsync websocket.StartClient has completed.
        /// </summary>
        public event TaskCompletedEventHandler OnTaskCompleted;

        /// <summary>
        /// This event is fired to call the raise_OnTaskCompleted method.
        /// For internal use only.
        /// </summary>
                protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
                {
                        if (OnTaskCompleted != null) {
                                OnTaskCompleted(value0, value1);
                        }
                }

        /// <summary>
        /// Fires the OnTaskCompleted event.
        /// This method is called from the Task class for internal usage.  It is used for firing events from
        /// a C++ callback function into C#/VB.NET.
        /// </summary>
        unsafe public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
        {
                        if (OnTaskCompleted != null) {
                        // This may fire from a background thread, not from the thread that started
                        // the task.
                        OnTaskCompleted(sender, args);
                        }
                }
                public unsafe bool EnableBodyVars {
                    [return:MarshalAs(UnmanagedType.U1)]
                    get {
                        if (m_impl == null) { return false; }
                            
                        bool retVal;
                        // Reads 0-or-false defaults when disposed, so a false value may simply
                        // mean the wrapper has no native object.
                        retVal = Module1.HttpCurl_getEnableBodyVars( m_impl);
                        GC.KeepAlive(this);
                        return retVal;
                    }
                    [param:MarshalAs(UnmanagedType.U1)]
                    set {
                        if (m_impl == null) { return ; }
                            

                        Module1.HttpCurl_putEnableBodyVars( m_impl,value);
                        GC.KeepAlive(this);
                    }
                }
                public unsafe int FailReason {
                    get {
                        if (m_impl == null) { return 0; }
                            
                        int retVal;
                        // A result of 0 is also returned when m_impl is null, so it is ambiguous
                        // after Dispose.
                        retVal = Module1.HttpCurl_getFailReason( m_impl);
                        GC.KeepAlive(this);
                        return retVal;
                    }
                }

        /// <summary>
        /// For internal use only.  If > 0, this is the number of milliseconds to allow between the background thread heartbeats
        /// before killing the background thread.  Most methods return true/false to indicate success or failure.  If the HeartbeatMs
        /// property is > 0, then a new background thread is used to run the request, and the main thread watches for heartbeats from
        /// the background thread.  If no heartbeat is received within the specified number of milliseconds, it is assumed that the
        /// background thread is stuck, and it is killed/terminated.
        /// </summary>
                public unsafe int HeartbeatMs {
                    get {
                        if (m_impl == null) { return 0; }
                            
                        int retVal;
                        // Stored on the shared ClsBase state, not on a curl-specific field.
                        retVal = Module1.ChilkatObject_getHeartbeatMs((ClsBase *) m_impl);
                        GC.KeepAlive(this);
                        return retVal;
                    }
                    set {
                        if (m_impl == null) { return ; }
                            
                        // Values of 0 or below turn off the heartbeat watchdog. Values above 0
                        // make the request run on a watched background thread.
                        Module1.ChilkatObject_setHeartbeatMs((ClsBase *) m_impl,value);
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
                public unsafe int StatusCode {
                    get {
                        if (m_impl == null) { return 0; }
                            
                        int retVal;
                        // Zero means no status is available, either because no request has
                        // completed or because the wrapper is empty.
                        retVal = Module1.HttpCurl_getStatusCode( m_impl);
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
                        // Only an explicit Dispose subtracts the 864 counted at construction.
                        if (disposing) {
                                unsafe {
                                    if (m_impl != null) Module1.ChilkatObjectDec((ClsBase *)m_impl);
                                    m_impl = null;
                                    // Event subscriptions are not cleared here, so handlers stay
                                    // attached to a wrapper that no longer has a native object.
                                    Module1.ChilkatMemUseDec(864);
                                }
                        }
                        else {
                                unsafe {
                                    // The finalizer path runs on the finalizer thread, and it
                                    // releases only the native reference.
                                    if (m_impl != null) Module1.ChilkatObjectDec((ClsBase *)m_impl);
                                    m_impl = null;
                                }
                        }
                }

                ~HttpCurl()
                {
                        Dispose(false);
                }

                /// <summary>
                /// Explicitly frees the memory consumed by the native Chilkat object and associated resources.
                /// The HttpCurl object should not be used after Dispose is called on it.  Dispose needs to be called
                /// to avoid memory leaks.
                /// </summary>
                public void Dispose()
                {
                        Dispose(true);
                        // Suppresses the finalizer because the reference has already been given
                        // back.
                        GC.SuppressFinalize(this);
                        GC.KeepAlive(this);
                }

        // -----------------------------------------------------------------
        // Callback function delegates
        // -----------------------------------------------------------------
        public delegate void AbortCheckEventHandler(Object sender, AbortCheckEventArgs args);
        /// <summary>
        /// Each handler receives the wrapper-supplied sender along with its own args type. The
        /// signatures must stay matched to the Fire methods above.
        /// </summary>
        public delegate void BinaryDataEventHandler(Object sender, BinaryDataEventArgs args);
        public delegate void PercentDoneEventHandler(Object sender, PercentDoneEventArgs args);
        public delegate void ProgressInfoEventHandler(Object sender, ProgressInfoEventArgs args);
        public delegate void TaskCompletedEventHandler(Object sender, TaskCompletedEventArgs args);
        public delegate void TextDataEventHandler(Object sender, TextDataEventArgs args);
} // End of HttpCurl
}

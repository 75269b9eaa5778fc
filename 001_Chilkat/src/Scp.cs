/*
 * Wraps a native ClsScp pointer in a disposable managed object with six events: abort check,
 * percent done, progress info, text data, binary data and task completed. It also has properties
 * that forward abort, heartbeat, success and percent-scale values to native code. Each event keeps
 * a multicast delegate in a private field; add and remove run under the instance lock, while
 * raising copies the field to a local and invokes it if non-null. LoadTaskCaller can swap the
 * wrapped pointer for one taken from a Task, passing the old pointer to Module1.axx and the new
 * one to Module1.auf. A null m_impl makes getters return defaults and setters do nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;


namespace Chilkat
{
    public partial class Scp : IDisposable
        {
            private object m_lockImpl;

            /// <summary>
            /// LoadTaskCaller can replace this after construction, so code should not cache the
            /// pointer across that call.
            /// </summary>
            private unsafe ClsScp* m_impl;
            // Event object for OnAbortCheck
            public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
            /// <summary>
            /// Null while nothing is subscribed. Delegate.Combine with a null side returns the
            /// other delegate, so the first add simply stores the new handler.
            /// </summary>
            private AbortCheckEventHandler m_onAbortCheck;
            public event AbortCheckEventHandler OnAbortCheck
            {
                // MethodImplOptions.Synchronized makes the accessor lock on this instance, so
                // concurrent add and remove calls cannot lose each other's read-modify-write of
                // the field.
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    m_onAbortCheck = (AbortCheckEventHandler)Delegate.Combine(m_onAbortCheck, value);
                    System.GC.KeepAlive(this);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    // Delegate.Remove drops only the last matching occurrence. A handler added
                    // twice stays subscribed after one removal, and removing an absent handler
                    // leaves the field unchanged.
                    m_onAbortCheck = (AbortCheckEventHandler)Delegate.Remove(m_onAbortCheck, value);
                    System.GC.KeepAlive(this);
                }
            }

            protected void raise_OnAbortCheck(
            object value0, 
            AbortCheckEventArgs value1
                        )
            {
                // Reading the field once into a local means a concurrent unsubscribe between the
                // null test and the call cannot cause a null invocation. Handlers run
                // synchronously on the raising thread, in subscription order.
                AbortCheckEventHandler handler = m_onAbortCheck;
                if (handler != null)
                    handler(value0,value1);
            }

            /// <summary>
            /// Public twin of raise_OnAbortCheck with the same behaviour, so outside code can raise
            /// the event too. An exception from one handler propagates to the caller and skips the
            /// handlers after it.
            /// </summary>
            public void FireAbortCheck(object sender, AbortCheckEventArgs args)
            {
                AbortCheckEventHandler handler = m_onAbortCheck;
                if (handler != null)
                    handler(sender, args);
            }


            // Event object for OnPercentDone
            public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
            /// <summary>
            /// Follows the same add, remove and raise pattern as OnAbortCheck, carrying
            /// PercentDoneEventArgs.
            /// </summary>
            private PercentDoneEventHandler m_onPercentDone;
            public event PercentDoneEventHandler OnPercentDone
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    m_onPercentDone = (PercentDoneEventHandler)Delegate.Combine(m_onPercentDone, value);
                    System.GC.KeepAlive(this);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    m_onPercentDone = (PercentDoneEventHandler)Delegate.Remove(m_onPercentDone, value);
                    System.GC.KeepAlive(this);
                }
            }

            protected void raise_OnPercentDone(
                object value0, 
                PercentDoneEventArgs value1
                                )
            {
                // The local copy guards against a concurrent unsubscribe, as in
                // raise_OnAbortCheck.
                PercentDoneEventHandler handler = m_onPercentDone;
                if (handler != null)
                    handler(value0,value1);
            }

            public void FirePercentDone(object sender, PercentDoneEventArgs args)
            {
                PercentDoneEventHandler handler = m_onPercentDone;
                if (handler != null)
                    handler(sender, args);
            }


            // Event object for OnProgressInfo
            public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
            /// <summary>
            /// Progress-info subscribers are stored and combined exactly like the other events.
            /// </summary>
            private ProgressInfoEventHandler m_onProgressInfo;
            public event ProgressInfoEventHandler OnProgressInfo
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    m_onProgressInfo = (ProgressInfoEventHandler)Delegate.Combine(m_onProgressInfo, value);
                    System.GC.KeepAlive(this);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    m_onProgressInfo = (ProgressInfoEventHandler)Delegate.Remove(m_onProgressInfo, value);
                    System.GC.KeepAlive(this);
                }
            }

            protected void raise_OnProgressInfo(
                object value0, 
                ProgressInfoEventArgs value1
                                )
            {
                ProgressInfoEventHandler handler = m_onProgressInfo;
                if (handler != null)
                    handler(value0,value1);
            }

            public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
            {
                ProgressInfoEventHandler handler = m_onProgressInfo;
                if (handler != null)
                    handler(sender, args);
            }


            // Event object for OnTextData
            public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
            /// <summary>
            /// Text-data handlers use the same locked add and remove, with a snapshot taken at
            /// raise time.
            /// </summary>
            private TextDataEventHandler m_onTextData;
            public event TextDataEventHandler OnTextData
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    m_onTextData = (TextDataEventHandler)Delegate.Combine(m_onTextData, value);
                    System.GC.KeepAlive(this);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    m_onTextData = (TextDataEventHandler)Delegate.Remove(m_onTextData, value);
                    System.GC.KeepAlive(this);
                }
            }

            protected void raise_OnTextData(
                object value0, 
                TextDataEventArgs value1
                                )
            {
                TextDataEventHandler handler = m_onTextData;
                if (handler != null)
                    handler(value0,value1);
            }

            public void FireTextData(object sender, TextDataEventArgs args)
            {
                TextDataEventHandler handler = m_onTextData;
                if (handler != null)
                    handler(sender, args);
            }


            // Event object for OnBinaryData
            public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
            /// <summary>
            /// Binary-data handlers follow the same pattern, so a handler subscribed twice is also
            /// invoked twice per raise.
            /// </summary>
            private BinaryDataEventHandler m_onBinaryData;
            public event BinaryDataEventHandler OnBinaryData
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    m_onBinaryData = (BinaryDataEventHandler)Delegate.Combine(m_onBinaryData, value);
                    System.GC.KeepAlive(this);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    m_onBinaryData = (BinaryDataEventHandler)Delegate.Remove(m_onBinaryData, value);
                    System.GC.KeepAlive(this);
                }
            }

            protected void raise_OnBinaryData(
                object value0, 
                BinaryDataEventArgs value1
                                )
            {
                BinaryDataEventHandler handler = m_onBinaryData;
                if (handler != null)
                    handler(value0,value1);
            }

            public void FireBinaryData(object sender, BinaryDataEventArgs args)
            {
                BinaryDataEventHandler handler = m_onBinaryData;
                if (handler != null)
                    handler(sender, args);
            }


            // Event object for OnTaskCompleted
            public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
            /// <summary>
            /// Task-completed handlers follow the same pattern as the other five events.
            /// </summary>
            private TaskCompletedEventHandler m_onTaskCompleted;
            public event TaskCompletedEventHandler OnTaskCompleted
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    m_onTaskCompleted = (TaskCompletedEventHandler)Delegate.Combine(m_onTaskCompleted, value);
                    System.GC.KeepAlive(this);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    m_onTaskCompleted = (TaskCompletedEventHandler)Delegate.Remove(m_onTaskCompleted, value);
                    System.GC.KeepAlive(this);
                }
            }

            protected void raise_OnTaskCompleted(
                object value0, 
                TaskCompletedEventArgs value1
                                )
            {
                TaskCompletedEventHandler handler = m_onTaskCompleted;
                if (handler != null)
                    handler(value0,value1);
            }

            public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
            {
                TaskCompletedEventHandler handler = m_onTaskCompleted;
                // Invoked synchronously, so the raiser waits for every task-completed handler to
                // return.
                if (handler != null)
                    handler(sender, args);
            }



            /// <summary>
            /// The getter always returns true and the setter discards its value, so events cannot
            /// be switched off through this property.
            /// </summary>
            public bool EnableEvents
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                { return true; }
                [param: MarshalAs(UnmanagedType.U1)]
                set { ; }
            }
            /// <summary>
            /// Adopts a pointer created elsewhere. A null pointer leaves the wrapper empty until
            /// LoadTaskCaller succeeds.
            /// </summary>
            public unsafe Scp(void* impl)
            {
                m_impl = (ClsScp*)impl;
                m_lockImpl = new object();
                {
                    ClsScp* implRef = m_impl;
                    if (implRef != null)
                        Module1.auf((RefCountedObject*)implRef);
                }
                Module1.ta = 864;
                System.GC.KeepAlive(this);
            }

            public unsafe Scp()
            {
                m_lockImpl = new object();
                // Fresh native object for this wrapper. A null result is tolerated the same way as
                // a null pointer passed to the other constructor.
                ClsScp* retVal = Module1.gmz();
                m_impl = retVal;
                {
                    ClsScp* implRef = m_impl;
                    if (implRef != null)
                        Module1.auf((RefCountedObject*)implRef);
                }
                Module1.ta = 864;
                System.GC.KeepAlive(this);
            }

            public unsafe void* getImpl()
            {
                return m_impl;
            }
            /// <summary>
            /// Forwards to Module1.baw and Module1.bav through the ClsBase view. Reading on an
            /// empty wrapper gives false, and assigning there has no effect.
            /// </summary>
            public unsafe bool AbortCurrent
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    bool retVal = Module1.baw((ClsBase*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    if (m_impl != null)
                    {
                        Module1.bav((ClsBase*)m_impl, value);
                        System.GC.KeepAlive(this);
                    }
                }
            }
            /// <summary>
            /// The value is passed straight to Module1.atp with no range check on this side. An
            /// empty wrapper reads 0.
            /// </summary>
            public unsafe int HeartbeatMs
            {
                get
                {
                    if (m_impl == null)
                        return 0;
                    int retVal = Module1.atq((ClsBase*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
                set
                {
                    if (m_impl != null)
                    {
                        Module1.atp((ClsBase*)m_impl, value);
                        System.GC.KeepAlive(this);
                    }
                }
            }
            /// <summary>
            /// When a method is called, this indicates if the method succeeded (true)
            /// or failed (false).
            /// </summary>
            public unsafe bool LastMethodSuccess
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    if (m_impl == null)
                        return false;
                    bool retVal = Module1.atf((ClsBase*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
                [param: MarshalAs(UnmanagedType.U1)]
                set
                {
                    if (m_impl != null)
                    {
                        Module1.ate((ClsBase*)m_impl, value);
                        System.GC.KeepAlive(this);
                    }
                }
            }
            /// <summary>
            /// Goes through Module1.dbt and Module1.dbs with no range check here, and reads 0 when
            /// there is no native object.
            /// </summary>
            public unsafe int PercentDoneScale
            {
                get
                {
                    if (m_impl == null)
                        return 0;
                    int retVal = Module1.dbt((ClsBase*)m_impl);
                    System.GC.KeepAlive(this);
                    return retVal;
                }
                set
                {
                    if (m_impl != null)
                    {
                        Module1.dbs((ClsBase*)m_impl, value);
                        System.GC.KeepAlive(this);
                    }
                }
            }
            /// <summary>
            /// Loads the object in the caller's "CallbackObject" property. This method should
            /// only be called from within an asynchronous task's callback event. If called
            /// from within an asynchronous task, it will load the internal C++ object, used
            /// by the asynchronous task, into this object instance. After calling this method,
            /// the caller likely will want to call AbortCurrent to abort the current operation.
            /// </summary>
            [return: MarshalAs(UnmanagedType.U1)]
            public unsafe bool LoadTaskCaller(Task task)
            {
                // A null task, a task without a native object, or a null result from Module1.axy
                // each return false before m_impl is touched. A failed call therefore leaves the
                // current native object in place.
                if (task == null)
                    return false;
                ClsTask* impl_task = (ClsTask*)task.getImpl();
                if (impl_task == null)
                {
                    System.GC.KeepAlive(this);
                    return false;
                }
                // Module1.axy receives the task's native pointer and the constant 39. Its result
                // is cast to ClsScp and used only if non-null.
                ClsScp* impl = (ClsScp*)Module1.axy(impl_task, 39);
                if (impl == null)
                {
                    System.GC.KeepAlive(this);
                    return false;
                }
                {
                    // Release our impl reference.
                    ClsScp* implRef = m_impl;
                    // The old pointer goes to Module1.axx before the new one goes to Module1.auf,
                    // the same call each constructor makes on its own pointer.
                    if (implRef != null)
                        Module1.axx((RefCountedObject*)implRef);
                }
                // Add our impl reference.
                Module1.auf((RefCountedObject*)impl);
                // From here on, every property forwards to the native object obtained from the
                // task.
                m_impl = impl;
                return true;
            }

            // IDisposable
            [HandleProcessCorruptedStateExceptions]
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                // Dispose() passes true and reaches only DisposeManagedResources. A false argument
                // reaches only ReleaseUnmanagedResources.
                if (disposing)
                {
                    DisposeManagedResources();
                }
                else
                {
                    ReleaseUnmanagedResources();
                }
            }

            public void Dispose()
            {
                // Virtual cleanup runs first, then SuppressFinalize stops any finalizer from
                // running for this object later.
                Dispose(true);
                System.GC.SuppressFinalize(this);
                System.GC.KeepAlive(this);
            }
        }
    }

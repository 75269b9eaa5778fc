/*
 * Wraps a native ClsZipCrc object in a managed class that holds a reference-counted pointer, taken
 * in each constructor and swapped in LoadTaskCaller. Each native-backed member reads the pointer
 * first and returns a default such as false when it is null. Each native-backed member also ends
 * with GC.KeepAlive, so the wrapper stays reachable while the native call runs. Six events live in
 * private delegate fields with synchronized add and remove accessors, and the raise_ and Fire
 * methods invoke a field the same way. Dispose(true) forwards to _Dispose, and a false argument
 * goes to _Finalize.
 */
namespace Chilkat {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class ZipCrc : IDisposable {

        /// <summary>
        /// Provides the reference to the AbortCheck delegate.
        /// </summary>
        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

        /// <summary>
        /// Provides the reference to the BinaryData delegate.
        /// </summary>
        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);

        /// <summary>
        /// Provides the reference to the PercentDone delegate.
        /// </summary>
        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

        /// <summary>
        /// Provides the reference to the ProgressInfo delegate.
        /// </summary>
        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

        /// <summary>
        /// Provides the reference to the TaskCompleted delegate.
        /// </summary>
        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

        /// <summary>
        /// Provides the reference to the TextData delegate.
        /// </summary>
        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);

        private object m_lockImpl;

        /// <summary>
        /// Pointer to the native object; when it is null the members below return defaults instead
        /// of calling native code, and each non-null value stored here by this class has had one
        /// reference added through CkAddRef_ClsZipCrc.
        /// </summary>
        private unsafe ClsZipCrc* m_impl;

        /// <summary>
        /// Construct a C# wrapper object from an existing C++ Chilkat Impl object.
        /// </summary>
        public unsafe ZipCrc(void* impl)
        {
            // Wraps an existing native object and adds a reference, so this wrapper holds its own
            // count; a null pointer is accepted and left without a reference.
            m_impl = (ClsZipCrc*)impl;
            m_lockImpl = new object();
            if (m_impl != null)
                Module1.CkAddRef_ClsZipCrc(m_impl);
            Module1.majorVersionCheck = 864;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public unsafe ZipCrc()
        {
            m_lockImpl = new object();
            ClsZipCrc* impl;
            // ZipCrc_Create may return null, in which case no reference is added and the wrapper
            // takes the null path described on m_impl.
            impl = Module1.ZipCrc_Create();
            m_impl = impl;
            if (m_impl != null)
                Module1.CkAddRef_ClsZipCrc(m_impl);
            Module1.majorVersionCheck = 864;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// For internal use only.
        /// Returns a reference to the C-level Chilkat implementation object.
        /// </summary>
        ///
        public unsafe void* getImpl()
        {
            // Hands out the raw pointer without adding a reference; it stays backed by this
            // wrapper's own reference only as long as the wrapper keeps it.
            return m_impl;
        }


        private AbortCheckEventHandler self_OnAbortCheck;

        /// <summary>
        /// Synchronized accessors lock on this instance, so concurrent subscriptions cannot lose
        /// each other's updates; Delegate.Combine on a null field yields just the new handler, and
        /// removing the last handler sets the field back to null.
        /// </summary>
        public event AbortCheckEventHandler OnAbortCheck
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                self_OnAbortCheck = (AbortCheckEventHandler)Delegate.Combine(self_OnAbortCheck, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                self_OnAbortCheck = (AbortCheckEventHandler)Delegate.Remove(self_OnAbortCheck, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
        {
            // Copying the field into a local before the null check means a concurrent unsubscribe
            // cannot make the field null between the check and the call.
            AbortCheckEventHandler handler = self_OnAbortCheck;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Does the same as raise_OnAbortCheck but is public, so code outside the class can raise
        /// the event; with no subscribers nothing happens.
        /// </summary>
        public void FireAbortCheck(object sender, AbortCheckEventArgs args)
        {
            AbortCheckEventHandler handler = self_OnAbortCheck;
            if (handler != null)
            {
                handler(sender, args);
            }
        }


        private PercentDoneEventHandler self_OnPercentDone;

        /// <summary>
        /// The locking and combine/remove behaviour described for OnAbortCheck applies to this and
        /// every event accessor below.
        /// </summary>
        public event PercentDoneEventHandler OnPercentDone
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                self_OnPercentDone = (PercentDoneEventHandler)Delegate.Combine(self_OnPercentDone, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                self_OnPercentDone = (PercentDoneEventHandler)Delegate.Remove(self_OnPercentDone, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
        {
            PercentDoneEventHandler handler = self_OnPercentDone;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public void FirePercentDone(object sender, PercentDoneEventArgs args)
        {
            // Public counterpart of raise_OnPercentDone, using the same local copy to avoid racing
            // an unsubscribe.
            PercentDoneEventHandler handler = self_OnPercentDone;
            if (handler != null)
            {
                handler(sender, args);
            }
        }


        private ProgressInfoEventHandler self_OnProgressInfo;

        public event ProgressInfoEventHandler OnProgressInfo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                self_OnProgressInfo = (ProgressInfoEventHandler)Delegate.Combine(self_OnProgressInfo, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                self_OnProgressInfo = (ProgressInfoEventHandler)Delegate.Remove(self_OnProgressInfo, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
        {
            ProgressInfoEventHandler handler = self_OnProgressInfo;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
        {
            // Public counterpart of raise_OnProgressInfo; it does nothing when no handler is
            // attached.
            ProgressInfoEventHandler handler = self_OnProgressInfo;
            if (handler != null)
            {
                handler(sender, args);
            }
        }


        private TextDataEventHandler self_OnTextData;

        public event TextDataEventHandler OnTextData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                self_OnTextData = (TextDataEventHandler)Delegate.Combine(self_OnTextData, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                self_OnTextData = (TextDataEventHandler)Delegate.Remove(self_OnTextData, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_OnTextData(object value0, TextDataEventArgs value1)
        {
            TextDataEventHandler handler = self_OnTextData;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public void FireTextData(object sender, TextDataEventArgs args)
        {
            // Public counterpart of raise_OnTextData; it does nothing when no handler is attached.
            TextDataEventHandler handler = self_OnTextData;
            if (handler != null)
            {
                handler(sender, args);
            }
        }


        private BinaryDataEventHandler self_OnBinaryData;

        public event BinaryDataEventHandler OnBinaryData
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                self_OnBinaryData = (BinaryDataEventHandler)Delegate.Combine(self_OnBinaryData, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                self_OnBinaryData = (BinaryDataEventHandler)Delegate.Remove(self_OnBinaryData, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1)
        {
            BinaryDataEventHandler handler = self_OnBinaryData;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public void FireBinaryData(object sender, BinaryDataEventArgs args)
        {
            // Public counterpart of raise_OnBinaryData; it does nothing when no handler is
            // attached.
            BinaryDataEventHandler handler = self_OnBinaryData;
            if (handler != null)
            {
                handler(sender, args);
            }
        }


        private TaskCompletedEventHandler self_OnTaskCompleted;

        public event TaskCompletedEventHandler OnTaskCompleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                self_OnTaskCompleted = (TaskCompletedEventHandler)Delegate.Combine(self_OnTaskCompleted, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                self_OnTaskCompleted = (TaskCompletedEventHandler)Delegate.Remove(self_OnTaskCompleted, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
        {
            TaskCompletedEventHandler handler = self_OnTaskCompleted;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
        {
            // Public counterpart of raise_OnTaskCompleted; it does nothing when no handler is
            // attached.
            TaskCompletedEventHandler handler = self_OnTaskCompleted;
            if (handler != null)
            {
                handler(sender, args);
            }
        }


        /// <summary>
        /// The getter always reports true and the setter discards its value, so events cannot be
        /// switched off through this property.
        /// </summary>
        public bool EnableEvents
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return true;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
            }
        }

        /// <summary>
        /// Calls the Chilkat ClsZipCrc.get_LastMethodSuccess method.
        /// </summary>
        public unsafe bool LastMethodSuccess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsZipCrc* impl;
                impl = m_impl;
                // A wrapper with no native object reports false rather than calling through a null
                // pointer.
                if (impl == null)
                    return false;

                bool retVal;
                retVal = Module1.ClsZipCrc_get_LastMethodSuccess(impl);

                // KeepAlive keeps this wrapper reachable until the native call above has returned,
                // so it cannot be collected while impl is still in use.
                GC.KeepAlive(this);
                return retVal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsZipCrc* impl;
                impl = m_impl;
                // With no native object the assigned value is silently dropped.
                if (impl == null)
                    return;

                Module1.ClsZipCrc_putref_LastMethodSuccess(impl, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Calls the Chilkat ClsZipCrc.LoadTaskCaller method.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool LoadTaskCaller(Task task)
        {
            // The method returns false without touching the current native object when the task is
            // null, has no native object, or yields a null pointer from Task_GetSelf; only success
            // replaces m_impl.
            if (task == null)
                return false;

            ClsTask* impltask;
            impltask = (ClsTask*)task.getImpl();
            if (impltask == null)
            {
                GC.KeepAlive(this);
                return false;
            }

            ClsZipCrc* selfTask;
            selfTask = (ClsZipCrc*)Module1.Task_GetSelf(impltask, 29u);
            if (selfTask == null)
            {
                GC.KeepAlive(this);
                return false;
            }

            ClsZipCrc* impl = m_impl;
            if (impl != null)
                Module1.CkRelease_ClsZipCrc(impl);

            Module1.CkAddRef_ClsZipCrc(selfTask);
            m_impl = selfTask;
            return true;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The public Dispose passes true and reaches _Dispose; a false argument goes to
            // _Finalize instead.
            if (disposing)
            {
                _Dispose();
            }
            else
            {
                _Finalize();
            }
        }

        /// <summary>
        /// Releases the unmanaged resources held by this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Removes this object from finalization, since its unmanaged resources were already
            // released through Dispose(true).
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

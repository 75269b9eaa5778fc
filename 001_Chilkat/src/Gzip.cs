/*
 * Wraps a native ClsGzip object using the same pointer, constructor and dispose pattern as the
 * other wrappers, and adds six event channels. Each event keeps its handlers in a private delegate
 * field. Its add and remove accessors are synchronized on the instance and rebuild the multicast
 * delegate with Delegate.Combine or Delegate.Remove. The protected raise_ methods and the public
 * Fire methods read that field into a local and invoke it only when handlers exist, so firing with
 * no subscribers does nothing. LoadTaskCaller replaces m_impl with a pointer obtained from a Task,
 * which changes the native object that every later property reaches.
 */
namespace Chilkat {
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


    public partial class Gzip : IDisposable
    {
        
        private object m_lockImpl;
        /// <summary>
        /// Shared by every accessor and replaced by LoadTaskCaller, so it is not always the object
        /// created by the constructor.
        /// </summary>
        private unsafe ClsGzip *m_impl;
        /// <summary>
        /// Stays null until the first handler is added, and becomes null again when the last one is
        /// removed; every raise and Fire path checks for that null.
        /// </summary>
        private AbortCheckEventHandler m_abortCheck;
        private PercentDoneEventHandler m_percentDone;
        private ProgressInfoEventHandler m_progressInfo;
        private TextDataEventHandler m_textData;
        private BinaryDataEventHandler m_binaryData;
        private TaskCompletedEventHandler m_taskCompleted;
		
		/// <summary>
		/// Adopts an existing pointer; a null impl gives a wrapper whose properties return
		/// defaults.
		/// </summary>
		public unsafe Gzip(void *impl)
		{
            m_impl = (ClsGzip *)impl;
            m_lockImpl = new object();

			if (m_impl != null)
			{
                Module1.auf((RefCountedObject *)m_impl);
			}

            Module1.ta = 864;
        
            GC.KeepAlive(this);
        }

        public unsafe Gzip()
		{
            m_lockImpl = new object();
            ClsGzip *cPtr;
			
			// Creates a fresh native object through Module1.dii; a null result leaves m_impl null
			// rather than throwing.
			cPtr = Module1.dii();
            m_impl = cPtr;

			if (m_impl != null)
			{
                Module1.auf((RefCountedObject *)m_impl);
			}

            

            Module1.ta = 864;

            GC.KeepAlive(this);
        }

        /**
        * Returns a pointer to the internal implementation.
        */
        public unsafe void *getImpl()
        {
            // Returns the current pointer, which after LoadTaskCaller is the task's object rather
            // than the one created here.
            return m_impl;

        }

		/** 
		* Always true; assigned values are ignored.
		*/
		public bool EnableEvents {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				return true;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
			}
		}

        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

        public event AbortCheckEventHandler OnAbortCheck {
			// Synchronized locks on this instance for add and remove, so two threads subscribing
			// at the same moment cannot lose one of the combined delegates.
			[MethodImpl(MethodImplOptions.Synchronized)]
            add {
				// Adding the same handler twice makes it run twice for each event. Delegate.Remove
				// takes away only the most recently added matching occurrence.
				m_abortCheck = (AbortCheckEventHandler)Delegate.Combine(m_abortCheck, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove {
				m_abortCheck = (AbortCheckEventHandler)Delegate.Remove(m_abortCheck, value);
				GC.KeepAlive(this);
			}
        }

		[SpecialName]
        protected void raise_OnAbortCheck(object sender, AbortCheckEventArgs args)
        {
            // Copying the field to a local means that a remove on another thread after the null
            // test cannot make the call hit a null delegate. A handler removed in that window may
            // still run once.
            AbortCheckEventHandler handler = m_abortCheck;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Public method with the same body as raise_OnAbortCheck, so code outside the class can
        /// raise the event. An exception from one handler propagates to the caller and skips the
        /// handlers after it.
        /// </summary>
        public void FireAbortCheck(object sender, AbortCheckEventArgs args)
        {
            AbortCheckEventHandler handler = m_abortCheck;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

        public event PercentDoneEventHandler OnPercentDone {
			[MethodImpl(MethodImplOptions.Synchronized)]
            add {
				// Combine with a null field returns value itself, so the first subscription needs
				// no special case.
				m_percentDone = (PercentDoneEventHandler)Delegate.Combine(m_percentDone, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove {
				m_percentDone = (PercentDoneEventHandler)Delegate.Remove(m_percentDone, value);
				GC.KeepAlive(this);
			}
        }

		[SpecialName]
        protected void raise_OnPercentDone(object sender, PercentDoneEventArgs args)
        {
            // Handlers run synchronously on the caller's thread, in the order they were added.
            PercentDoneEventHandler handler = m_percentDone;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public void FirePercentDone(object sender, PercentDoneEventArgs args)
        {
            // The args object is the same instance for every handler, so a change one handler
            // makes to it is visible to the handlers that run later.
            PercentDoneEventHandler handler = m_percentDone;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

        public event ProgressInfoEventHandler OnProgressInfo {
			[MethodImpl(MethodImplOptions.Synchronized)]
            add {
				// Adding or removing a null handler leaves the list as it was, because Combine and
				// Remove both treat null as empty.
				m_progressInfo = (ProgressInfoEventHandler)Delegate.Combine(m_progressInfo, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove {
				m_progressInfo = (ProgressInfoEventHandler)Delegate.Remove(m_progressInfo, value);
				GC.KeepAlive(this);
			}
        }

		[SpecialName]
        protected void raise_OnProgressInfo(object sender, ProgressInfoEventArgs args)
        {
            ProgressInfoEventHandler handler = m_progressInfo;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
        {
            // sender is passed through unchanged, and nothing here requires it to be this
            // instance.
            ProgressInfoEventHandler handler = m_progressInfo;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);

        public event TextDataEventHandler OnTextData {
			[MethodImpl(MethodImplOptions.Synchronized)]
            add {
				// Same subscription pattern as OnAbortCheck, with its own delegate field, so the
				// lists for different events never mix.
				m_textData = (TextDataEventHandler)Delegate.Combine(m_textData, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove {
				m_textData = (TextDataEventHandler)Delegate.Remove(m_textData, value);
				GC.KeepAlive(this);
			}
        }

		[SpecialName]
        protected void raise_OnTextData(object sender, TextDataEventArgs args)
        {
            // With no subscribers the call does nothing and returns.
            TextDataEventHandler handler = m_textData;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public void FireTextData(object sender, TextDataEventArgs args)
        {
            TextDataEventHandler handler = m_textData;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);

        public event BinaryDataEventHandler OnBinaryData {
			[MethodImpl(MethodImplOptions.Synchronized)]
            add {
				// Removing a handler that was never added leaves m_binaryData unchanged and raises
				// no error.
				m_binaryData = (BinaryDataEventHandler)Delegate.Combine(m_binaryData, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove {
				m_binaryData = (BinaryDataEventHandler)Delegate.Remove(m_binaryData, value);
				GC.KeepAlive(this);
			}
        }

		[SpecialName]
        protected void raise_OnBinaryData(object sender, BinaryDataEventArgs args)
        {
            BinaryDataEventHandler handler = m_binaryData;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public void FireBinaryData(object sender, BinaryDataEventArgs args)
        {
            BinaryDataEventHandler handler = m_binaryData;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

        public event TaskCompletedEventHandler OnTaskCompleted {
			[MethodImpl(MethodImplOptions.Synchronized)]
            add {
				// The delegate field is read without the Synchronized lock when firing, so firing
				// does not wait for a concurrent add or remove to finish.
				m_taskCompleted = (TaskCompletedEventHandler)Delegate.Combine(m_taskCompleted, value);
				GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
            remove {
				m_taskCompleted = (TaskCompletedEventHandler)Delegate.Remove(m_taskCompleted, value);
				GC.KeepAlive(this);
			}
        }

		[SpecialName]
        protected void raise_OnTaskCompleted(object sender, TaskCompletedEventArgs args)
        {
            TaskCompletedEventHandler handler = m_taskCompleted;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
        {
            // Fires only handlers that are subscribed at the moment the field is read.
            TaskCompletedEventHandler handler = m_taskCompleted;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

		/** 
		 * <b>AbortCurrent</b> (R/W, Boolean)
		 */
        public unsafe bool AbortCurrent {
			[return: MarshalAs (UnmanagedType.U1)]
            get {
                ClsGzip *cPtr = m_impl;
                if (cPtr == null)
                {
                    return false;
                }
				
				
				// Read through the ClsBase view using baw, so the flag is read from the same
				// native pointer that other threads would set through the setter.
				bool retBoolVal = Module1.baw((ClsBase *)cPtr);

                GC.KeepAlive(this);

                return retBoolVal;
            }
			[param: MarshalAs (UnmanagedType.U1)]
            set {
                ClsGzip *cPtr = m_impl;
                if (cPtr != null)
                {
					// Silently ignored when there is no native object, so an abort request on a
					// disposed wrapper has no effect.
					Module1.bav((ClsBase *)cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /**
         * <b>CompressionLevel</b> (R/W, Integer)
         */
        public unsafe int CompressionLevel {
            get {
                ClsGzip *cPtr = m_impl;
                if (cPtr == null)
                {
                    return 0;
                }
				
				
				// Any int written is passed to die unchanged; the wrapper does not check it
				// against a compression range.
				int retIntVal = Module1.dif(cPtr);

                GC.KeepAlive(this);

                return retIntVal;
            }
            set {
                ClsGzip *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.die(cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /**
         * <b>HeartbeatMs</b> (R/W, Integer)
         */
        public unsafe int HeartbeatMs {
            get {
                ClsGzip *cPtr = m_impl;
                if (cPtr == null)
                {
                    return 0;
                }
				
				
				// Uses the ClsBase view (atq and atp) rather than a Gzip-specific entry point.
				int retIntVal = Module1.atq((ClsBase *)cPtr);

                GC.KeepAlive(this);

                return retIntVal;
            }
            set {
                ClsGzip *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.atp((ClsBase *)cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /** 
         * <b>LastMethodSuccess</b> (R/W, Boolean)
         */
        public unsafe bool LastMethodSuccess {
			[return: MarshalAs (UnmanagedType.U1)]
            get {
                ClsGzip *cPtr = m_impl;
                if (cPtr == null)
                {
                    return false;
                }
				
				
				bool retBoolVal = Module1.atf((ClsBase *)cPtr);

                GC.KeepAlive(this);

                return retBoolVal;
            }
			[param: MarshalAs (UnmanagedType.U1)]
            set {
                ClsGzip *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.ate((ClsBase *)cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /** 
         * <b>UseCurrentDate</b> (R/W, Boolean)
         */
        public unsafe bool UseCurrentDate {
			[return: MarshalAs (UnmanagedType.U1)]
            get {
                ClsGzip *cPtr = m_impl;
                if (cPtr == null)
                {
                    return false;
                }
				
				
				// Read through dhx and written through dhw; a missing native object reads as
				// false.
				bool retBoolVal = Module1.dhx(cPtr);

                GC.KeepAlive(this);

                return retBoolVal;
            }
			[param: MarshalAs (UnmanagedType.U1)]
            set {
                ClsGzip *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.dhw(cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /**
        * Sets or resets the Chilkat object for the specified task.
        */
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool LoadTaskCaller(Task task)
        {
            // A null task returns false and leaves m_impl untouched.
            if (task == null) { return false; }

			ClsGzip *impl, Ptr;
            // The task's own pointer may be null, for example if that Task wrapper holds no native
            // object; the method then returns false.
            ClsTask *taskImpl = (ClsTask *)task.getImpl();

            if (taskImpl == null)
            {
                GC.KeepAlive(this);
                return false;
            }

			// The task pointer and the constant 47 go to Module1.axy. A null result makes the
			// method return false and keeps the current m_impl.
			impl = (ClsGzip *)Module1.axy(taskImpl,47);
            
            if (impl == null)
            {
                GC.KeepAlive(this);
                return false;
            }

            Ptr = m_impl;
            // The current pointer, if any, is passed to Module1.axx before the new one is adopted.
            if (Ptr != null)
            {
                Module1.axx((RefCountedObject *)Ptr);
            }

            // The new pointer receives Module1.auf, the same call both constructors make on
            // theirs.
            Module1.auf((RefCountedObject *)impl);

            // From here on, every accessor, including AbortCurrent and LastMethodSuccess, reaches
            // the task's object instead of the earlier one.
            m_impl = impl;
            return true;
        }


        /**
        * Dispose Method
        */
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is true only when the public Dispose calls this; the false branch goes
            // straight to ReleaseUnmanaged.
            if (disposing) {
				ReleaseManaged();
            }
            else {
				ReleaseUnmanaged();
            }
        }
		
        /**
        * Implement IDisposable.
        * Do not make this method virtual.
        * A derived class should not be able to override this method.
        */
        public void Dispose()
        {
            // Releases before suppressing finalization, so SuppressFinalize runs only once the
            // release call has returned.
            Dispose(true);
            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);

            GC.KeepAlive(this);
        }

    }
}

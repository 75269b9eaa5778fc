using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
	/// <summary>
	/// Represents a collection of email messages.
	/// </summary>
	public partial class EmailBundle : IDisposable {

		//  Hidden constructor.  
		private object m_lockImpl;
		
		/// <summary>
		/// Holds one native reference, swapped by LoadTaskResult.
		/// </summary>
		unsafe ClsEmailBundle *m_impl;
		
		/// <summary>
		/// Adds a reference to the supplied native bundle; the caller's own reference is unchanged.
		/// </summary>
		public unsafe EmailBundle(void *impl)
		{	///	impl is a pointer to a C++ object of type Chilkat::ClsEmailBundle. Do not use. For internal use by Chilkat only.
			m_impl = (ClsEmailBundle *)impl;
			m_lockImpl = new object();
			if (m_impl != null) ChilkatNative.ChilkatDispose_refCountedObjectAddRef((RefCountedObject *)m_impl);
			
			ChilkatNative.Ck_AccessCount = 864;
			GC.KeepAlive(this);
		}

		///	Creates an instance of the Chilkat EmailBundle object.
		public unsafe EmailBundle()
		{
			m_lockImpl = new object();
			// Null on failure; MessageCount then reads 0.
			m_impl = ChilkatNative.Ck_emailbundle_Create();
			if (m_impl != null) ChilkatNative.ChilkatDispose_refCountedObjectAddRef((RefCountedObject *)m_impl);
			
			ChilkatNative.Ck_AccessCount = 864;
			GC.KeepAlive(this);
		}

		///	For internal use only.
		public unsafe void *getImpl()
		{
			return m_impl;
		}	

		/// <summary>
		/// Indicates whether or not the previously called method succeeded.
		/// </summary>
		public unsafe bool LastMethodSuccess
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				lock (m_lockImpl) {
					ClsEmailBundle *tmp_impl = m_impl;
					if (tmp_impl == null) { return false; }
					bool retVal = ChilkatNative.Ck_base_get_LastMethodSuccess((ClsBase *)tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				lock (m_lockImpl) {
					ClsEmailBundle *tmp_impl = m_impl;
					if (tmp_impl != null) {
						ChilkatNative.Ck_base_put_LastMethodSuccess((ClsBase *)tmp_impl,value);
						GC.KeepAlive(this);
					}
				}
			}
		}
		

		/// <summary>
		/// Returns the number of emails contained within.
		/// </summary>
		public unsafe int MessageCount
		{
			get {
				lock (m_lockImpl) {
					// Holds m_lockImpl, so LoadTaskResult cannot swap and release the bundle between
					// the check and the call.
					ClsEmailBundle *tmp_impl = m_impl;
					if (tmp_impl == null) { return 0; }
					int retVal = ChilkatNative.Ck_emailbundle_get_MessageCount(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		
		/// <summary>
		/// After successfully calling an asynchronous method (BeginX) and the returned Task has completed, call this method to complete/obtain the result of the async method.
		/// </summary>
		/// <param name="task">A Chilkat.Task object returned by a successfully called async method (beginning with "Begin")</param> 
		/// <returns>Returns true to indicate that the task completed and the result was obtained. Returns false if the task was not completed or if the task failed.</returns>	
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LoadTaskResult(Chilkat.Task task)
		{
			if (task == null) { return false; }

			ClsEmailBundle *tmpImplDest;
			ClsTask *tmpTask = (ClsTask*)task.getImpl();
			if (tmpTask == null) { GC.KeepAlive(this); return false; }
			// 9 is the type code passed for an EmailBundle result; a null return leaves this
			// bundle unchanged.
			ClsEmailBundle *tmpObj = (ClsEmailBundle*)ChilkatNative.Ck_task_GetObjectAndDispose(tmpTask, 9);
			if (tmpObj == null) { GC.KeepAlive(this); return false; }
			// Guarded by m_lockImpl, which the properties hold while they use the pointer.
			lock (m_lockImpl) {
				tmpImplDest = m_impl;
				// The old bundle's reference is released only after a result is known to exist, so a
				// failed load keeps the current messages.
				if (tmpImplDest != null) { ChilkatNative.ChilkatDispose_refCountedObjectRelease((RefCountedObject *)tmpImplDest); }
				ChilkatNative.ChilkatDispose_refCountedObjectAddRef((RefCountedObject *)tmpObj);
				m_impl = tmpObj;
			}
			return true;
		}
		

		// ----------------------------------------------------
		// Finalizer and Dispose support.
		// When the application does not have a using block,
		// the GC thread will invoke ~EmailBundle whenever it wants
		// to reclaim this object.  This will result in this Dispose
		// method being called with disposing = false.

		// When the application does have a using block,
		// the dispose method will be called with disposing = true.
		// When there is a using block, it means the app wants to
		// reclaim the memory resources immediately rather
		// than wait for the GC thread.

		// ----------------------------------------------------
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if ( disposing  ) {
				ReleaseResources();	// This is the "Manual" dispose method.  i.e. using-block
			} else {
				// We're inside the GC thread....
				FinalizeResources();
			}
		}

		/// 	Can be called to explicitly free/dispose of the resources used by this object.
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Finalizer path; it does not run after an explicit Dispose().
		/// </summary>
		~EmailBundle() {
			Dispose(false);
		}
	}
}

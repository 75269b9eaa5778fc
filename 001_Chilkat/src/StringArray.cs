using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
	/// <summary>
	/// Represents an array of strings.
	/// </summary>
	public partial class StringArray : IDisposable {

		//  Hidden constructor.  
		private object m_lockImpl;
		
		/// <summary>
		/// Holds one native reference; LoadTaskResult may replace it with a task's result.
		/// </summary>
		unsafe ClsStringArray *m_impl;
		
		/// <summary>
		/// Adds a reference to the caller's native object instead of taking over the caller's own.
		/// </summary>
		public unsafe StringArray(void *impl)
		{	///	impl is a pointer to a C++ object of type Chilkat::ClsStringArray. Do not use. For internal use by Chilkat only.
			m_impl = (ClsStringArray *)impl;
			m_lockImpl = new object();
			if (m_impl != null) ChilkatNative.ChilkatDispose_refCountedObjectAddRef((RefCountedObject *)m_impl);
			
			ChilkatNative.Ck_AccessCount = 864;
			GC.KeepAlive(this);
		}

		///	Creates an instance of the Chilkat StringArray object.
		public unsafe StringArray()
		{
			m_lockImpl = new object();
			// Null on failure; Count and Length then read 0 and the flags read false.
			m_impl = ChilkatNative.Ck_stringarray_Create();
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
		/// The number of strings in the array.
		/// </summary>
		public unsafe int Count
		{
			get {
				// Reads the field once so the null check and the call agree.
				ClsStringArray *tmp_impl = m_impl;
				if (tmp_impl == null) { return 0; }
				// Count and Length both return 0 when no native object is held.
				int retVal = ChilkatNative.Ck_stringarray_get_Count(tmp_impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}
		

		/// <summary>
		/// Determines whether or not to append a CR/LF (Carriage Return/Line Feed) to each string.
		/// </summary>
		public unsafe bool Crlf
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsStringArray *tmp_impl = m_impl;
				if (tmp_impl == null) { return false; }
				bool retVal = ChilkatNative.Ck_stringarray_get_Crlf(tmp_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsStringArray *tmp_impl = m_impl;
				if (tmp_impl != null) {
					ChilkatNative.Ck_stringarray_put_Crlf(tmp_impl,value);
					GC.KeepAlive(this);
				}
			}
		}
		

		/// <summary>
		/// Indicates whether or not the previously called method succeeded.
		/// </summary>
		public unsafe bool LastMethodSuccess
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsStringArray *tmp_impl = m_impl;
				if (tmp_impl == null) { return false; }
				bool retVal = ChilkatNative.Ck_base_get_LastMethodSuccess((ClsBase *)tmp_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsStringArray *tmp_impl = m_impl;
				if (tmp_impl != null) {
					ChilkatNative.Ck_base_put_LastMethodSuccess((ClsBase *)tmp_impl,value);
					GC.KeepAlive(this);
				}
			}
		}
		

		/// <summary>
		/// Read-only property that returns the number of strings in the array.
		/// </summary>
		public unsafe int Length
		{
			get {
				ClsStringArray *tmp_impl = m_impl;
				if (tmp_impl == null) { return 0; }
				int retVal = ChilkatNative.Ck_stringarray_get_Length(tmp_impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}
		

		/// <summary>
		/// If true, then strings are appended without leading or trailing whitespace.
		/// </summary>
		public unsafe bool Trim
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsStringArray *tmp_impl = m_impl;
				if (tmp_impl == null) { return false; }
				bool retVal = ChilkatNative.Ck_stringarray_get_Trim(tmp_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsStringArray *tmp_impl = m_impl;
				if (tmp_impl != null) {
					ChilkatNative.Ck_stringarray_put_Trim(tmp_impl,value);
					GC.KeepAlive(this);
				}
			}
		}
		

		/// <summary>
		/// If true, then no duplicate strings will be appended. In other words, strings will first be checked for duplicate -- and a string will
		/// not be appended if already contained in the string array.
		/// </summary>
		public unsafe bool Unique
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsStringArray *tmp_impl = m_impl;
				if (tmp_impl == null) { return false; }
				bool retVal = ChilkatNative.Ck_stringarray_get_Unique(tmp_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsStringArray *tmp_impl = m_impl;
				if (tmp_impl != null) {
					ChilkatNative.Ck_stringarray_put_Unique(tmp_impl,value);
					GC.KeepAlive(this);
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

			ClsStringArray *tmpImplDest;
			ClsTask *tmpTask = (ClsTask*)task.getImpl();
			if (tmpTask == null) { GC.KeepAlive(this); return false; }
			// 23 is the type code passed for a StringArray result; any other result type makes
			// this return null.
			ClsStringArray *tmpObj = (ClsStringArray*)ChilkatNative.Ck_task_GetObjectAndDispose(tmpTask, 23);
			// On failure the current contents stay in place.
			if (tmpObj == null) { GC.KeepAlive(this); return false; }
			tmpImplDest = m_impl;
			// Releases the old array before adopting the new one, so the previous result is freed
			// and none leaks.
			if (tmpImplDest != null) { ChilkatNative.ChilkatDispose_refCountedObjectRelease((RefCountedObject *)tmpImplDest); }
			// Takes this wrapper's own reference on the new array.
			ChilkatNative.ChilkatDispose_refCountedObjectAddRef((RefCountedObject *)tmpObj);
			// Assigned without m_lockImpl, so callers must not load a result while another thread
			// is reading.
			m_impl = tmpObj;
			return true;
		}
		

		// ----------------------------------------------------
		// Finalizer and Dispose support.
		// When the application does not have a using block,
		// the GC thread will invoke ~StringArray whenever it wants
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
		/// Finalizer path only; it is skipped after an explicit Dispose().
		/// </summary>
		~StringArray() {
			Dispose(false);
		}
	}
}

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
	/// <summary>
	/// Allows for reading and writing binary or text files, seeking to a specific offset within a file, locking the file, etc.
	/// </summary>
	public partial class FileAccess : IDisposable {

		//  Hidden constructor.  
		private object m_lockImpl;
		
		/// <summary>
		/// Holds one native reference; null when creation failed.
		/// </summary>
		unsafe ClsFileAccess *m_impl;
		
		/// <summary>
		/// Adds a reference to the supplied native object; the caller's own reference is unchanged.
		/// </summary>
		public unsafe FileAccess(void *impl)
		{	///	impl is a pointer to a C++ object of type Chilkat::ClsFileAccess. Do not use. For internal use by Chilkat only.
			m_impl = (ClsFileAccess *)impl;
			m_lockImpl = new object();
			if (m_impl != null) ChilkatNative.ChilkatDispose_refCountedObjectAddRef((RefCountedObject *)m_impl);
			
			ChilkatNative.Ck_AccessCount = 864;
			GC.KeepAlive(this);
		}

		///	Creates an instance of the Chilkat FileAccess object.
		public unsafe FileAccess()
		{
			m_lockImpl = new object();
			// Can return null; then EndOfFile reads false, which a loop that waits for end-of-file
			// would never leave.
			m_impl = ChilkatNative.Ck_fileaccess_Create();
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
		/// Indicates whether the end-of-file has been reached.
		/// </summary>
		public unsafe bool EndOfFile
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsFileAccess *tmp_impl = m_impl;
				if (tmp_impl == null) { return false; }
				bool retVal = ChilkatNative.Ck_fileaccess_get_EndOfFile(tmp_impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}
		

		/// <summary>
		/// Provides some detail as to why the FileOpen method failed.
		/// </summary>
		public unsafe int FileOpenError
		{
			get {
				ClsFileAccess *tmp_impl = m_impl;
				// Zero is also returned when no native object is held.
				if (tmp_impl == null) { return 0; }
				int retVal = ChilkatNative.Ck_fileaccess_get_FileOpenError(tmp_impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}
		

		/// <summary>
		/// Indicates whether or not the previously called method succeeded.
		/// </summary>
		public unsafe bool LastMethodSuccess
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				ClsFileAccess *tmp_impl = m_impl;
				if (tmp_impl == null) { return false; }
				bool retVal = ChilkatNative.Ck_base_get_LastMethodSuccess((ClsBase *)tmp_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsFileAccess *tmp_impl = m_impl;
				if (tmp_impl != null) {
					ChilkatNative.Ck_base_put_LastMethodSuccess((ClsBase *)tmp_impl,value);
					GC.KeepAlive(this);
				}
			}
		}
		

		/// <summary>
		/// If set before an open call, lock a file
		/// </summary>
		public unsafe bool LockFileOnOpen
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				// Reads the field once so the null check and the call use the same pointer.
				ClsFileAccess *tmp_impl = m_impl;
				if (tmp_impl == null) { return false; }
				bool retVal = ChilkatNative.Ck_fileaccess_get_LockFileOnOpen(tmp_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsFileAccess *tmp_impl = m_impl;
				if (tmp_impl != null) {
					ChilkatNative.Ck_fileaccess_put_LockFileOnOpen(tmp_impl,value);
					GC.KeepAlive(this);
				}
			}
		}
		

		// ----------------------------------------------------
		// Finalizer and Dispose support.
		// When the application does not have a using block,
		// the GC thread will invoke ~FileAccess whenever it wants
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
		/// Finalizer path, suppressed by Dispose().
		/// </summary>
		~FileAccess() {
			Dispose(false);
		}
	}
}

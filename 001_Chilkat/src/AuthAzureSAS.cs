using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Wrapper class for Chilkat AuthAzureSAS
	/// Adds Azure Storage Shared Access Signature (SAS) authentication to an HTTP request.
	/// </summary>
	public partial class AuthAzureSAS : IDisposable {

		/// <summary>
		/// Used internally.
		/// </summary>
		private object m_lockImpl;

		/// <summary>
		/// Pointer to the unmanaged C++ implementation object.
		/// </summary>
		private unsafe ClsAuthAzureSAS* m_impl;

		/// <summary>
		/// Instantiate AuthAzureSAS
		/// </summary>
		public unsafe AuthAzureSAS(void *impl)
		{
			// The caller's pointer is wrapped as it is; AddRef gives this wrapper its own
			// reference.
			m_impl = (ClsAuthAzureSAS *)impl;
			m_lockImpl = new Object();
			
			if (m_impl != null) {
				Native.AddRef((RefCountedObject *)m_impl);
			}
			
			Native.ModuleState = 864;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Instantiate AuthAzureSAS
		/// </summary>
		public unsafe AuthAzureSAS()
		{
			m_lockImpl = new Object();
			// Creation can return null; the members then fall back to defaults.
			m_impl = Native.CreateAuthAzureSAS();

			if (m_impl != null) {
				Native.AddRef((RefCountedObject *)m_impl);
			}
			
			Native.ModuleState = 864;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the pointer to the unmanaged implementation object.
		/// </summary>
		public unsafe void* getImpl()
		{
			return m_impl;
		}


		/// <summary>
		/// <para>Indicates the success or failure of the most recent method call: True means success, False means failure.</para>
		/// </summary>
		public unsafe bool LastMethodSuccess {
			[return: MarshalAs(UnmanagedType.U1)] get {
				if (m_impl == null) { return default(bool); }

				// Returns false with no native object.
				bool retVal = Native.GetLastMethodSuccess((ClsBase *)m_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
				if (m_impl != null) {
					Native.SetLastMethodSuccess((ClsBase *)m_impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
		/// Dispose calls the object's native destructor.
		/// Called from the public Dispose method,
		/// and from the finalizer.  Do not call directly.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only an explicit Dispose uses DisposeNative; the finalizer uses FinalizeNative.
			if (disposing) {
				DisposeNative();
			}
			else {
				FinalizeNative();
			}
		}

		/// <summary>
		/// Implements a public Dispose method meant to be called when the application is finished
		/// using the object.
		/// Dispose :
		/// - calls the object's native destructor
		/// - suppresses finalization
		/// </summary>
		public void Dispose()
		{
			// SuppressFinalize after the release stops a second release from the finalizer.
			Dispose(true);
			System.GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}


	}

}

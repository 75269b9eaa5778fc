using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Wrapper class for Chilkat AuthAws
	/// Adds AWS Signature authentication to HTTP requests for accessing Amazon's Web Services (AWS)
	/// </summary>
	public partial class AuthAws : IDisposable {

		/// <summary>
		/// Used internally.
		/// </summary>
		private object m_lockImpl;

		/// <summary>
		/// Pointer to the unmanaged C++ implementation object.
		/// </summary>
		private unsafe ClsAuthAws* m_impl;

		/// <summary>
		/// Instantiate AuthAws
		/// </summary>
		public unsafe AuthAws(void *impl)
		{
			// The caller's pointer is wrapped as it is; AddRef gives this wrapper its own
			// reference.
			m_impl = (ClsAuthAws *)impl;
			m_lockImpl = new Object();
			
			if (m_impl != null) {
				Native.AddRef((RefCountedObject *)m_impl);
			}
			
			Native.ModuleState = 864;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Instantiate AuthAws
		/// </summary>
		public unsafe AuthAws()
		{
			m_lockImpl = new Object();
			// Creation can return null; the wrapper then returns defaults and ignores setters.
			m_impl = Native.CreateAuthAws();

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
		/// <para>This must be set equal to true, otherwise all values displayed in logs are replaced with &quot;XXXX&quot; to prevent leakage of passwords and encryption key material. </para>
		/// </summary>
		public unsafe bool EnableSecrets {
			[return: MarshalAs(UnmanagedType.U1)] get {
				if (m_impl == null) { return default(bool); }

				// Returns false with no native object, meaning logged values stay masked.
				bool retVal = Native.GetEnableSecrets((ClsBase *)m_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
				if (m_impl != null) {
					Native.SetEnableSecrets((ClsBase *)m_impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
		/// <para>Indicates the success or failure of the most recent method call: True means success, False means failure.</para>
		/// </summary>
		public unsafe bool LastMethodSuccess {
			[return: MarshalAs(UnmanagedType.U1)] get {
				if (m_impl == null) { return default(bool); }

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
		/// <para>AWS has evolved over the years and there are currently (as of January 2019) 3 acceptable AWS Signature versions. Signature version 1 beginning around 2006, version 2 beginning around 2010, and version 4 in 2012.</para>
		/// </summary>
		public unsafe int SignatureVersion {
			get {
				if (m_impl == null) { return default(int); }

				// Returns 0 with no native object, which is not one of the versions named in the
				// summary.
				int retVal = Native.AuthAwsGetSignatureVersion(m_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				if (m_impl != null) {
					Native.AuthAwsSetSignatureVersion(m_impl,value);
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

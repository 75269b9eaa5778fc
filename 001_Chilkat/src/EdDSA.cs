using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
	/// <summary>
	/// Instance of the Chilkat EdDSA class is useful for signing and verifying with the EdDSA digital signature algorithm (Edwards-curve Digital Signature Algorithm)
	/// </summary>
	public partial class EdDSA : IDisposable {

		//  Hidden constructor.  
		private object m_lockImpl;
		
		/// <summary>
		/// Holds one native reference on the object, taken in the constructor; null means no native
		/// object and accessors fall back to defaults.
		/// </summary>
		unsafe ClsEdDSA *m_impl;
		
		/// <summary>
		/// Adds a reference to a native object the caller supplies; the caller's own reference is
		/// unchanged.
		/// </summary>
		public unsafe EdDSA(void *impl)
		{	///	impl is a pointer to a C++ object of type Chilkat::ClsEdDSA. Do not use. For internal use by Chilkat only.
			m_impl = (ClsEdDSA *)impl;
			m_lockImpl = new object();
			if (m_impl != null) ChilkatNative.ChilkatDispose_refCountedObjectAddRef((RefCountedObject *)m_impl);
			
			// Written by every constructor in this layer.
			ChilkatNative.Ck_AccessCount = 864;
			GC.KeepAlive(this);
		}

		///	Creates an instance of the Chilkat EdDSA object.
		public unsafe EdDSA()
		{
			m_lockImpl = new object();
			// Creation can fail and leave m_impl null; no exception is thrown.
			m_impl = ChilkatNative.Ck_eddsa_Create();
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
				// Reads the field once, so the null test and the call see the same pointer even if
				// it is later replaced.
				ClsEdDSA *tmp_impl = m_impl;
				if (tmp_impl == null) { return false; }
				bool retVal = ChilkatNative.Ck_base_get_LastMethodSuccess((ClsBase *)tmp_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsEdDSA *tmp_impl = m_impl;
				if (tmp_impl != null) {
					ChilkatNative.Ck_base_put_LastMethodSuccess((ClsBase *)tmp_impl,value);
					GC.KeepAlive(this);
				}
			}
		}
		

		// ----------------------------------------------------
		// Finalizer and Dispose support.
		// When the application does not have a using block,
		// the GC thread will invoke ~EdDSA whenever it wants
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
		/// Runs on the finalizer thread; the disposing=false path avoids touching other managed
		/// objects.
		/// </summary>
		~EdDSA() {
			Dispose(false);
		}
	}
}

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
	/// <summary>
	/// Represents a PRNG (Pseudo Random Number Generator)
	/// </summary>
	public partial class Prng : IDisposable {

		//  Hidden constructor.  
		private object m_lockImpl;
		
		/// <summary>
		/// Holds one native reference on the object, taken in the constructor; null when native
		/// creation failed, and every accessor then returns a default.
		/// </summary>
		unsafe ClsPrng *m_impl;
		
		/// <summary>
		/// Wraps an existing native object and adds its own reference, so the caller keeps whatever
		/// reference it already held.
		/// </summary>
		public unsafe Prng(void *impl)
		{	///	impl is a pointer to a C++ object of type Chilkat::ClsPrng. Do not use. For internal use by Chilkat only.
			m_impl = (ClsPrng *)impl;
			m_lockImpl = new object();
			if (m_impl != null) ChilkatNative.ChilkatDispose_refCountedObjectAddRef((RefCountedObject *)m_impl);
			
			// Every constructor in this layer writes this same shared native counter.
			ChilkatNative.Ck_AccessCount = 864;
			// Keeps this instance reachable until the native calls above have returned.
			GC.KeepAlive(this);
		}

		///	Creates an instance of the Chilkat Prng object.
		public unsafe Prng()
		{
			m_lockImpl = new object();
			// Creation can return null; the wrapper still builds and later reads fall back to
			// false.
			m_impl = ChilkatNative.Ck_prng_Create();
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
				// Reads the field once, so the null test and the native call use the same pointer.
				ClsPrng *tmp_impl = m_impl;
				if (tmp_impl == null) { return false; }
				bool retVal = ChilkatNative.Ck_base_get_LastMethodSuccess((ClsBase *)tmp_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				ClsPrng *tmp_impl = m_impl;
				if (tmp_impl != null) {
					ChilkatNative.Ck_base_put_LastMethodSuccess((ClsBase *)tmp_impl,value);
					GC.KeepAlive(this);
				}
			}
		}
		

		// ----------------------------------------------------
		// Finalizer and Dispose support.
		// When the application does not have a using block,
		// the GC thread will invoke ~Prng whenever it wants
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

		~Prng() {
			// Runs on the finalizer thread, so only FinalizeResources is reached from here.
			Dispose(false);
		}
	}
}

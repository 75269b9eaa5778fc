using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;

namespace Chilkat {


	/// <summary>
	/// <para>Certificate signing request (CSR).</para>
	/// </summary>
	public partial class Csr :  IDisposable
	{
		private Object m_lockImpl;
		
		
		// 
		// Internal management of the Chilkat implementation...
		//   C-language API functions are called with the raw void* cast of
		//   this "impl" pointer.
		//

		unsafe ClsCsr * m_impl;

		/// <summary>
		/// For internal use.
		/// </summary>
		public unsafe Csr(void * impl)
		{
			m_impl = (ClsCsr *)impl;
			m_lockImpl = new Object();
			
		    // Takes a native reference so this wrapper shares ownership of the object passed in. A
		    // null pointer is stored as is, and every property then falls back to its default.
		    if (m_impl != null) { Chilkat.ChilkatDotNetNative.ChilkatObject_AddReference((RefCountedObject *)m_impl); }
		    ChilkatDotNetNative.CreationStatus = 864;
		    // Keeps this wrapper reachable until the native calls above have returned, so the
		    // finalizer cannot release the native part while the constructor is still using it.
		    GC.KeepAlive(this);
		}

		/// <summary>
		/// For internal use.  Returns a void* reference to the internal C++ implementation object.
		/// </summary>
		public unsafe void * getImpl()
		{
			return m_impl;
		}

		/// <summary>
		/// Boolean property indicating whether the previous class method called succeeded (true) or failed (false).
		/// </summary>
		public unsafe bool LastMethodSuccess {
			[return: MarshalAs(UnmanagedType.U1)] get { 
				if (m_impl == null)
				  return false;
			
			    // The cast to ClsBase relies on the native Csr object carrying the base part that
			    // holds the last-method status.
			    bool retVal = Chilkat.ChilkatDotNetNative.ClsBase_get_LastMethodSuccess((ClsBase *)m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set { 
				// Writes to a wrapper with no native object are silently dropped, so a later read
				// still returns false.
				if (m_impl != null)
				  {
				  Chilkat.ChilkatDotNetNative.ClsBase_put_LastMethodSuccess((ClsBase *)m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// If true, RSA-PSS padding is used when signing the request.
		/// </summary>
		public unsafe bool PssPadding {
			[return: MarshalAs(UnmanagedType.U1)] get { 
				if (m_impl == null)
				  return false;
			
			    bool retVal = ChilkatDotNetNative.Csr_get_PssPadding(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set { 
				if (m_impl != null)
				  {
				  ChilkatDotNetNative.Csr_put_PssPadding(m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}


		/// <summary>
		/// Releases the native part when disposing, or finalizes it otherwise.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only the public Dispose passes true. False is the finalizer path, where other
			// managed objects may already have been collected.
			if (disposing)
			{
				DestroyImpl();
			}
			else
			{
				FinalizeImpl();
			}
		}

		/// <summary>
		/// Decrements the ref count and deletes the Chilkat native part if there are no more managed references to this .NET object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// After an explicit release the finalizer must not run, or the native part would be
			// released a second time.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		public unsafe Csr()
		{
		    m_lockImpl = new Object();
		    
		    // If native creation fails the pointer stays null, no reference is taken, and the
		    // object behaves as empty.
		    ClsCsr * tmp = ChilkatDotNetNative.Csr_Create();
		    m_impl = tmp;
		    if (m_impl != null) { Chilkat.ChilkatDotNetNative.ChilkatObject_AddReference((RefCountedObject *)m_impl); }
		    ChilkatDotNetNative.CreationStatus = 864;
		    GC.KeepAlive(this);
		}
	}
}

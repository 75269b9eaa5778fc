using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {

  /// <summary>
  /// The main interface to Chilkat's Digital Signature Algorithm (DSA) encryption component. DSA is used for signing and verifying.
  /// </summary>
  public class Dsa : IDisposable {
    /// <summary>
    /// Guards the explicit Dispose path so the native handle is released once under concurrent
    /// calls.
    /// </summary>
    object m_lockImpl;

    // Used internally.
    public unsafe Dsa(void* impl)
    {
        // Adopts an existing native object and takes its own reference, so this wrapper and the
        // caller release separately.
        m_impl = (IntPtr)impl;
        m_lockImpl = new object();
        if (m_impl != IntPtr.Zero) {
            ChilkatNative.ChilkatObjectAddRef(m_impl);
        }
        G_SwigModule.setLastErrorIfAny(864);
	GC.KeepAlive(this);
    }

    // Default constructor
    public Dsa()
    {
        m_lockImpl = new object();

	// A zero result from Dsa_Create is kept as it is. Getters then return 0 or false, and setters
	// do nothing.
	IntPtr impl = ChilkatNative.Dsa_Create();
	m_impl = impl;
	if (impl != IntPtr.Zero) {
	    ChilkatNative.ChilkatObjectAddRef(m_impl);
	}
        G_SwigModule.setLastErrorIfAny(864);
	GC.KeepAlive(this);
    }

    // Used internally.
    public unsafe void* getImpl()
    {
        return m_impl;
    }

    /// <summary>
    /// Allows for setting a custom group size. Could be 512, 768, 1024, 1536, 2048, or 3072. Larger is slower, but more secure.
    /// </summary>
    public int GroupSize {
        get {
            // Local copy of the handle, so a concurrent Dispose cannot change it mid-call.
            IntPtr impl = m_impl;
            if (impl == IntPtr.Zero) {
                return 0;
            }
            int retVal = ChilkatNative.Dsa_getGroupSize(impl);

	    // Keeps the wrapper alive until the native call returns, so the finalizer cannot free the
	    // handle in use.
	    GC.KeepAlive(this);
	    return retVal;
        }
        set {
            IntPtr impl = m_impl;
            if (impl != IntPtr.Zero) {
                // Passed through without range checks in this wrapper. With no handle the value is
                // dropped.
                ChilkatNative.Dsa_putGroupSize(impl, value);
	        GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// True if the last method called completed successfully, otherwise false.
    /// </summary>
    public bool LastMethodSuccess {
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        get {
            IntPtr impl = m_impl;
            if (impl == IntPtr.Zero) {
                return false;
            }
            bool retVal = ChilkatNative.Dsa_getLastMethodSuccess(impl);

	    GC.KeepAlive(this);
	    return retVal;
        }
        [param: MarshalAsAttribute(UnmanagedType.U1)]
        set {
            IntPtr impl = m_impl;
            if (impl != IntPtr.Zero) {
                ChilkatNative.Dsa_putLastMethodSuccess(impl, value);
	        GC.KeepAlive(this);
            }
        }
    }

    ~Dsa() { 
	Dispose(false);
    }
	
    // Private member data
    private IntPtr m_impl;

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The finalizer branch needs no lock because nothing else holds the object by then.
        if (disposing) {
            lock (m_lockImpl) {
                if (m_impl != IntPtr.Zero) {
                    ChilkatNative.Dsa_Dispose(m_impl);
                    // Zeroing after release makes repeated disposal harmless.
                    m_impl = IntPtr.Zero;
                }
            }
        }
        else {
            if (m_impl != IntPtr.Zero) {
                ChilkatNative.Dsa_Dispose(m_impl);
                m_impl = IntPtr.Zero;
            }
        }
    }

    public void Dispose()
    {
	// Calls to Dispose(true) and GC.SuppressFinalize should always appear together.
        Dispose(true);
        // The handle is already freed, so the finalizer is suppressed.
        GC.SuppressFinalize(this);
	GC.KeepAlive(this);
    }

  } // End of class
}

using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {

  /// <summary>
  /// The main interface to Chilkat's ECC (Elliptic Curve Cryptography) encryption component.
  /// </summary>
  public class Ecc : IDisposable {
    /// <summary>
    /// Lock object that keeps concurrent explicit Dispose calls from releasing the handle twice.
    /// </summary>
    object m_lockImpl;

    // Used internally.
    public unsafe Ecc(void* impl)
    {
        // Shares an existing native object and adds its own reference, so each owner releases
        // independently.
        m_impl = (IntPtr)impl;
        m_lockImpl = new object();
        if (m_impl != IntPtr.Zero) {
            ChilkatNative.ChilkatObjectAddRef(m_impl);
        }
        G_SwigModule.setLastErrorIfAny(864);
	GC.KeepAlive(this);
    }

    // Default constructor
    public Ecc()
    {
        m_lockImpl = new object();

	// A zero handle from Ecc_Create is kept. Properties then read as false and setters are
	// ignored.
	IntPtr impl = ChilkatNative.Ecc_Create();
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
    /// If true, then keys are generated in ASN.1 format instead of JWK JSON. Default is false.
    /// </summary>
    public bool AsnFormat {
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        get {
            // Read once into a local so that a Dispose on another thread cannot change the handle
            // during this call.
            IntPtr impl = m_impl;
            if (impl == IntPtr.Zero) {
                return false;
            }
            bool retVal = ChilkatNative.Ecc_getAsnFormat(impl);

	    // Holds the wrapper reachable until the native call finishes, so the finalizer cannot
	    // release the handle early.
	    GC.KeepAlive(this);
	    return retVal;
        }
        [param: MarshalAsAttribute(UnmanagedType.U1)]
        set {
            IntPtr impl = m_impl;
            if (impl != IntPtr.Zero) {
                // With no handle the setting is lost, and a later read returns false.
                ChilkatNative.Ecc_putAsnFormat(impl, value);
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
            bool retVal = ChilkatNative.Ecc_getLastMethodSuccess(impl);

	    GC.KeepAlive(this);
	    return retVal;
        }
        [param: MarshalAsAttribute(UnmanagedType.U1)]
        set {
            IntPtr impl = m_impl;
            if (impl != IntPtr.Zero) {
                ChilkatNative.Ecc_putLastMethodSuccess(impl, value);
	        GC.KeepAlive(this);
            }
        }
    }

    ~Ecc() { 
	Dispose(false);
    }
	
    // Private member data
    private IntPtr m_impl;

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Only the explicit path locks. During finalization no other reference to the object
        // exists.
        if (disposing) {
            lock (m_lockImpl) {
                if (m_impl != IntPtr.Zero) {
                    ChilkatNative.Ecc_Dispose(m_impl);
                    // Clearing the handle turns any later Dispose into a no-op.
                    m_impl = IntPtr.Zero;
                }
            }
        }
        else {
            if (m_impl != IntPtr.Zero) {
                ChilkatNative.Ecc_Dispose(m_impl);
                m_impl = IntPtr.Zero;
            }
        }
    }

    public void Dispose()
    {
	// Calls to Dispose(true) and GC.SuppressFinalize should always appear together.
        Dispose(true);
        // Explicit disposal has already released the handle, so the finalizer does not need to
        // run.
        GC.SuppressFinalize(this);
	GC.KeepAlive(this);
    }

  } // End of class
}

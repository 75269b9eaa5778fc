using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {

  /// <summary>
  /// The main interface to Chilkat's Diffie-Hellman (DH) encryption component.
  /// </summary>
  public class Dh : IDisposable {
    /// <summary>
    /// Guards the explicit Dispose path so two threads disposing at once release the native handle
    /// only once.
    /// </summary>
    object m_lockImpl;

    // Used internally.
    public unsafe Dh(void* impl)
    {
        // The native object is shared, so this wrapper takes its own reference. The caller's
        // reference and this one are then released independently.
        m_impl = (IntPtr)impl;
        m_lockImpl = new object();
        if (m_impl != IntPtr.Zero) {
            ChilkatNative.ChilkatObjectAddRef(m_impl);
        }
        G_SwigModule.setLastErrorIfAny(864);
	GC.KeepAlive(this);
    }

    // Default constructor
    public Dh()
    {
        m_lockImpl = new object();

	// A zero handle from Dh_Create is kept as it is. Every getter then returns its default (0 or
	// false) and every setter does nothing.
	IntPtr impl = ChilkatNative.Dh_Create();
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
    /// Returns the value of the Diffie-Hellman generator, G, as set by GenKey.
    /// </summary>
    public int G {
        get {
            // Read once into a local so that a concurrent Dispose zeroing m_impl cannot swap the
            // handle partway through the call.
            IntPtr impl = m_impl;
            if (impl == IntPtr.Zero) {
                return 0;
            }
            int retVal = ChilkatNative.Dh_get_G(impl);

	    // Keeps the wrapper reachable until the native call returns. Otherwise the finalizer could
	    // free the handle while it is still in use.
	    GC.KeepAlive(this);
	    return retVal;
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
            bool retVal = ChilkatNative.Dh_getLastMethodSuccess(impl);

	    GC.KeepAlive(this);
	    return retVal;
        }
        [param: MarshalAsAttribute(UnmanagedType.U1)]
        set {
            IntPtr impl = m_impl;
            if (impl != IntPtr.Zero) {
                ChilkatNative.Dh_putLastMethodSuccess(impl, value);
	        GC.KeepAlive(this);
            }
        }
    }

    ~Dh() { 
	Dispose(false);
    }
	
    // Private member data
    private IntPtr m_impl;

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Only the explicit path takes the lock. The finalizer runs only when no other reference
        // to the object remains.
        if (disposing) {
            lock (m_lockImpl) {
                if (m_impl != IntPtr.Zero) {
                    ChilkatNative.Dh_Dispose(m_impl);
                    // Zeroing the handle turns any later Dispose or finalizer call into a no-op.
                    m_impl = IntPtr.Zero;
                }
            }
        }
        else {
            if (m_impl != IntPtr.Zero) {
                ChilkatNative.Dh_Dispose(m_impl);
                m_impl = IntPtr.Zero;
            }
        }
    }

    public void Dispose()
    {
	// Calls to Dispose(true) and GC.SuppressFinalize should always appear together.
        Dispose(true);
        // After explicit disposal the finalizer has nothing left to release, so it is suppressed.
        GC.SuppressFinalize(this);
	GC.KeepAlive(this);
    }

  } // End of class
}

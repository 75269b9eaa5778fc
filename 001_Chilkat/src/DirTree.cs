using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {

  /// <summary>
  /// The main interface to Chilkat's Directory Tree component used to directory listings and directory tree enumerations.
  /// </summary>
  public class DirTree : IDisposable {
    /// <summary>
    /// Serializes the explicit Dispose path so the native handle is released once, even if two
    /// threads dispose together.
    /// </summary>
    object m_lockImpl;

    // Used internally.
    public unsafe DirTree(void* impl)
    {
        // Adopts an existing native object and adds a reference of its own, so each holder
        // releases its own count.
        m_impl = (IntPtr)impl;
        m_lockImpl = new object();
        if (m_impl != IntPtr.Zero) {
            ChilkatNative.ChilkatObjectAddRef(m_impl);
        }
        G_SwigModule.setLastErrorIfAny(864);
	GC.KeepAlive(this);
    }

    // Default constructor
    public DirTree()
    {
        m_lockImpl = new object();

	// If DirTree_Create returns zero, the handle stays zero. All properties then report 0 or
	// false, and setters are ignored.
	IntPtr impl = ChilkatNative.DirTree_Create();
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
    /// Indicates whether or not the iteration loop is complete. Returns false if not.
    /// </summary>
    public bool DoneIterating {
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        get {
            // The handle is copied to a local so that a Dispose on another thread cannot change it
            // during this call.
            IntPtr impl = m_impl;
            if (impl == IntPtr.Zero) {
                // With no native handle this reports false, not true, so it never signals the end
                // of iteration.
                return false;
            }
            bool retVal = ChilkatNative.DirTree_getDoneIterating(impl);

	    // Holds the wrapper alive past the native call so the finalizer cannot release the handle
	    // mid-call.
	    GC.KeepAlive(this);
	    return retVal;
        }
    }

    /// <summary>
    /// The size (in bytes) of the current file.
    /// </summary>
    public int FileSize32 {
        // An int cannot hold sizes above 2,147,483,647 bytes. FileSize64 covers larger files.
        get {
            IntPtr impl = m_impl;
            if (impl == IntPtr.Zero) {
                return 0;
            }
            int retVal = ChilkatNative.DirTree_FileSize32(impl);

	    GC.KeepAlive(this);
	    return retVal;
        }
    }

    /// <summary>
    /// The size (in bytes) of the current file.
    /// </summary>
    public long FileSize64 {
        // A long covers sizes beyond the 32-bit range, for example 5,000,000,000 bytes.
        get {
            IntPtr impl = m_impl;
            if (impl == IntPtr.Zero) {
                return 0;
            }
            long retVal = ChilkatNative.DirTree_FileSize64(impl);

	    GC.KeepAlive(this);
	    return retVal;
        }
    }

    /// <summary>
    /// Set to true if the current file is a directory.
    /// </summary>
    public bool IsDirectory {
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        get {
            IntPtr impl = m_impl;
            if (impl == IntPtr.Zero) {
                return false;
            }
            bool retVal = ChilkatNative.DirTree_getIsDirectory(impl);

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
            bool retVal = ChilkatNative.DirTree_getLastMethodSuccess(impl);

	    GC.KeepAlive(this);
	    return retVal;
        }
        [param: MarshalAsAttribute(UnmanagedType.U1)]
        set {
            IntPtr impl = m_impl;
            if (impl != IntPtr.Zero) {
                ChilkatNative.DirTree_putLastMethodSuccess(impl, value);
	        GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// If true, iterates over the tree in recursive fashion. Sub-directories are fully explored in a depth-first direction rather than listed and iterated over later. Default value is false.
    /// </summary>
    public bool Recurse {
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        get {
            IntPtr impl = m_impl;
            if (impl == IntPtr.Zero) {
                return false;
            }
            bool retVal = ChilkatNative.DirTree_getRecurse(impl);

	    GC.KeepAlive(this);
	    return retVal;
        }
        [param: MarshalAsAttribute(UnmanagedType.U1)]
        set {
            // With no handle the setter is silently dropped, and a later read returns false.
            IntPtr impl = m_impl;
            if (impl != IntPtr.Zero) {
                ChilkatNative.DirTree_putRecurse(impl, value);
	        GC.KeepAlive(this);
            }
        }
    }

    ~DirTree() { 
	Dispose(false);
    }
	
    // Private member data
    private IntPtr m_impl;

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The finalizer branch skips the lock because nothing else can reach the object once it is
        // being finalized.
        if (disposing) {
            lock (m_lockImpl) {
                if (m_impl != IntPtr.Zero) {
                    ChilkatNative.DirTree_Dispose(m_impl);
                    // Clearing the handle after release makes a repeated Dispose harmless.
                    m_impl = IntPtr.Zero;
                }
            }
        }
        else {
            if (m_impl != IntPtr.Zero) {
                ChilkatNative.DirTree_Dispose(m_impl);
                m_impl = IntPtr.Zero;
            }
        }
    }

    public void Dispose()
    {
	// Calls to Dispose(true) and GC.SuppressFinalize should always appear together.
        Dispose(true);
        // Explicit disposal has already freed the handle, so the finalizer is suppressed.
        GC.SuppressFinalize(this);
	GC.KeepAlive(this);
    }

  } // End of class
}

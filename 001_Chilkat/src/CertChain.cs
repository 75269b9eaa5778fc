/*
 * Exposes a native certificate chain to .NET through the pointer held in m_impl. Each property
 * passes that pointer to one P/Invoke export. A null pointer yields false or 0 without calling
 * out. The pointer is set once by a constructor and cleared by Dispose or the finalizer after
 * CkCertChain_Dispose, so later reads see those defaults. Each native call is followed by
 * GC.KeepAlive so the finalizer cannot release the handle while the call is still using it.
 */
namespace Chilkat {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

/// <summary>
/// Wraps a reference-counted native certificate chain. A wrapper adds its own reference to a chain
/// it is handed, keeps Create's one for a chain it makes, and Dispose calls CkCertChain_Dispose on it.
/// </summary>
public class CertChain : IDisposable
	{
	    [DllImport("chilkat_9_5_0")]
	    [return: MarshalAs(UnmanagedType.U1)]
	    private unsafe static extern bool CkCertChain_getLastMethodSuccess(void *objHandle);
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern void CkCertChain_putLastMethodSuccess(void *objHandle, [MarshalAs(UnmanagedType.U1)] bool newVal);
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern int CkCertChain_NumCerts(void *objHandle);
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern int CkCertChain_NumExpiredCerts(void *objHandle);
	    [DllImport("chilkat_9_5_0")]
	    [return: MarshalAs(UnmanagedType.U1)]
	    private unsafe static extern bool CkCertChain_ReachesRoot(void *objHandle);
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern void *CkCertChain_Create();
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern void CkCertChain_Dispose(void *objHandle);
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern void CkRefCountedObject_incRefCount(void *objHandle);

	    private object m_lockImpl;
	    /// <summary>
	    /// Native chain handle. Null means either no chain was given or it has already been
	    /// released.
	    /// </summary>
	    private unsafe void *m_impl;
	    /// <summary>
	    /// A null impl is accepted and leaves the wrapper empty, with every property returning its
	    /// default.
	    /// </summary>
	    public unsafe CertChain(void *impl)
		{
		m_impl = impl;
		m_lockImpl = new System.Object();
		// The reference is taken only for a non-null handle, so the increment call never receives
		// null.
		if (m_impl != null) {
			CkRefCountedObject_incRefCount(m_impl);
			}
chilkat.ChilkatEnvironment.LastObject = 864;
		GC.KeepAlive(this);
		}

	    public unsafe CertChain()
		{
		m_lockImpl = new System.Object();
		// Create hands over the chain's one reference, which Dispose gives back; no extra
		// reference is taken here.
		m_impl = CkCertChain_Create();
chilkat.ChilkatEnvironment.LastObject = 864;
		GC.KeepAlive(this);
		}

//	Returns the impl pointer.

	    public unsafe void *getImpl()
		{
		// Returns the raw handle without adding a reference. After Dispose this wrapper no longer
		// holds it, so callers should not keep it past that point.
		return m_impl;
		}
	    // BEGIN PUBLIC INTERFACE

	    // ----------------------
	    // Properties
	    // ----------------------
	    public unsafe bool LastMethodSuccess
		{
		[return: MarshalAs(UnmanagedType.U1)]
		get {
		// Reports false for an empty wrapper. In that case the result says nothing about any
		// earlier call.
		if (m_impl == null) {
			return false;
			}

			bool retVal = CkCertChain_getLastMethodSuccess(m_impl);
			GC.KeepAlive(this);
			return retVal;
			}
		[param: MarshalAs(UnmanagedType.U1)]
		set {
		if (m_impl == null) {
			return;
			}

			CkCertChain_putLastMethodSuccess(m_impl,value);
			GC.KeepAlive(this);
			}
		}

	    public unsafe int NumCerts
		{
		get {
		if (m_impl == null) {
			return 0;
			}

			// The count comes straight from the native chain. The 0 returned for a missing handle
			// looks the same as an empty chain.
			int retVal = CkCertChain_NumCerts(m_impl);
			GC.KeepAlive(this);
			return retVal;
			}
		}

	    public unsafe int NumExpiredCerts
		{
		get {
		if (m_impl == null) {
			return 0;
			}

			int retVal = CkCertChain_NumExpiredCerts(m_impl);
			GC.KeepAlive(this);
			return retVal;
			}
		}

	    public unsafe bool ReachesRoot
		{
		[return: MarshalAs(UnmanagedType.U1)]
		get {
		if (m_impl == null) {
			return false;
			}

			// False here covers both a chain that does not reach a root and a wrapper with no
			// handle.
			bool retVal = CkCertChain_ReachesRoot(m_impl);
			GC.KeepAlive(this);
			return retVal;
			}
		}

	     // END PUBLIC INTERFACE
		 
	    [HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		// disposing is true when Dispose() calls this and false when the finalizer does. Both
		// paths end in the same release.
		if (disposing) {
			InstanceDispose();
			}
		else {
			InstanceFinal();
			}
		}

	    public void Dispose()
		{
		this.Dispose(true);
	   // SuppressFinalize keeps the finalizer from running after an explicit Dispose. Even if it
	   // ran, m_impl is already null and the release would be skipped.
	   GC.SuppressFinalize(this);
		GC.KeepAlive(this);
		}

	    ~CertChain()
		{
		this.Dispose(false);
		}

	    private unsafe void InstanceDispose()
		{
		if (m_impl != null) {
			// Nulling m_impl right after the release makes a repeated Dispose a no-op and turns
			// every property to its null default.
			CkCertChain_Dispose(m_impl);
			m_impl = null;
			}
		}
	    private unsafe void InstanceFinal()
		{
		if (m_impl != null) {
			CkCertChain_Dispose(m_impl);
			m_impl = null;
			}
		}

	}

}

namespace Chilkat {

using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

/// <summary>
/// Provides methods for generating a base string and signature, as described in the "OAuth Core 1.0 Revision A" specifications.
/// </summary>
#if NETCORE
[System.Runtime.Versioning.SupportedOSPlatform("Windows")]
#endif
public partial class OAuth1 : IDisposable {
    private Object m_lockImpl;

    private unsafe ClsOAuth1* m_impl;
    public unsafe OAuth1(void *impl) {
	m_impl = (ClsOAuth1 *)impl;
	m_lockImpl = new Object();
	if (m_impl != null) {
	    Module1.auf((RefCountedObject *)m_impl);
	}
	Module1.ta = 868;
	System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public unsafe OAuth1() {
	m_lockImpl = new Object();
	m_impl = Module1.fkw();
	if (m_impl != null) {
	    Module1.auf((RefCountedObject *)m_impl);
	}
	
	Module1.ta = 868;
	System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Dispose and/or Finalization. Do not call! For internal use only.
    /// </summary>
    [HandleProcessCorruptedStateExceptions()]
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.I1)] bool bDisposing) {
	if (bDisposing) {
	    ReleaseManaged();
	}
	else {
	    ReleaseUnmanaged();
        }
    }

    public void Dispose() {
	Dispose(true);
	System.GC.SuppressFinalize(this);
	System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Returns the underlying native implementation pointer.
    /// </summary>
    public unsafe void *getImpl() {
	return m_impl;
    }

    /// <summary>
    /// True if the last method called was successful. 
    /// Valid only immediately after a method call, and no other methods are called
    /// in between.
    /// </summary>
#if NETCORE
    [System.Runtime.Versioning.SupportedOSPlatform("Windows")]
#endif
public unsafe bool LastMethodSuccess {    [return: MarshalAs(UnmanagedType.I1)]
	get {
	    ClsOAuth1 *objVal = m_impl;
	    if (objVal == (ClsOAuth1 *)0) {
		return false;
	    }
	    bool retVal = Chilkat.Module1.atf((ClsBase *)objVal);
	    System.GC.KeepAlive(this);
	    return retVal;
	}

	[param : MarshalAs(UnmanagedType.I1)]
	set {
	    ClsOAuth1 *objVal = m_impl;
	    if (objVal == (ClsOAuth1 *)0) {
		 return;
	    }
	    Chilkat.Module1.ate((ClsBase *)objVal,value);
	    System.GC.KeepAlive(this);
	} }

    }
}

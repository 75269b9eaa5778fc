namespace Chilkat {

using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

/// <summary>
/// This class implements the client side of NTLM authentication.
/// </summary>
#if NETCORE
[System.Runtime.Versioning.SupportedOSPlatform("Windows")]
#endif
public partial class Ntlm : IDisposable {
    private Object m_lockImpl;

    private unsafe ClsNtlm* m_impl;
    public unsafe Ntlm(void *impl) {
	m_impl = (ClsNtlm *)impl;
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
    public unsafe Ntlm() {
	m_lockImpl = new Object();
	m_impl = Module1.fjm();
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
	    ClsNtlm *objVal = m_impl;
	    if (objVal == (ClsNtlm *)0) {
		return false;
	    }
	    bool retVal = Chilkat.Module1.atf((ClsBase *)objVal);
	    System.GC.KeepAlive(this);
	    return retVal;
	}

	[param : MarshalAs(UnmanagedType.I1)]
	set {
	    ClsNtlm *objVal = m_impl;
	    if (objVal == (ClsNtlm *)0) {
		 return;
	    }
	    Chilkat.Module1.ate((ClsBase *)objVal,value);
	    System.GC.KeepAlive(this);
	} }

    /// <summary>
    /// The NTLM version to be used.
    /// </summary>
#if NETCORE
    [System.Runtime.Versioning.SupportedOSPlatform("Windows")]
#endif
public unsafe int NtlmVersion {    get {
	    ClsNtlm *objVal = m_impl;
	    if (objVal == (ClsNtlm *)0) {
		return 0;
	    }
	    int retVal = Chilkat.Module1.fix(objVal);
	    System.GC.KeepAlive(this);
	    return retVal;
	}

	set {
	    ClsNtlm *objVal = m_impl;
	    if (objVal == (ClsNtlm *)0) {
		 return;
	    }
	    Chilkat.Module1.fiw(objVal,value);
	    System.GC.KeepAlive(this);
	} }

    /// <summary>
    /// The OEM code page.
    /// </summary>
#if NETCORE
    [System.Runtime.Versioning.SupportedOSPlatform("Windows")]
#endif
public unsafe int OemCodePage {    get {
	    ClsNtlm *objVal = m_impl;
	    if (objVal == (ClsNtlm *)0) {
		return 0;
	    }
	    int retVal = Chilkat.Module1.fiv(objVal);
	    System.GC.KeepAlive(this);
	    return retVal;
	}

	set {
	    ClsNtlm *objVal = m_impl;
	    if (objVal == (ClsNtlm *)0) {
		 return;
	    }
	    Chilkat.Module1.fiu(objVal,value);
	    System.GC.KeepAlive(this);
	} }

    }
}

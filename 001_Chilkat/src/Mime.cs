namespace Chilkat {

using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

/// <summary>
/// <para>The Chilkat Mime class is used for MIME content, such as email messages:
/// </para><para>    1) To get the MIME contents of an email or to parse and examine the MIME parts. 
/// </para><para>    2) To create email (MIME messages) or multi-part, non-email, MIME structures. 
/// </para><para>    3) To create, encrypt, or decrypt multipart/signed and multipart/encrypted content. 
/// </para>
/// </summary>
#if NETCORE
[System.Runtime.Versioning.SupportedOSPlatform("Windows")]
#endif
public partial class Mime : IDisposable {
    private Object m_lockImpl;

    private unsafe ClsMime* m_impl;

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
    /// (RO) Returns the number of private keys available for decryption in a multipart/encrypted email message (MIME object).
    /// </summary>
#if NETCORE
    [System.Runtime.Versioning.SupportedOSPlatform("Windows")]
#endif
public unsafe int NumDecryptCerts {    get {
	    ClsMime *objVal = m_impl;
	    if (objVal == (ClsMime *)0) {
		return 0;
	    }
	    int retVal = Chilkat.Module1.fhi(objVal);
	    System.GC.KeepAlive(this);
	    return retVal;
    } }

    /// <summary>
    /// (RO) The number of certificates available for encryption.
    /// </summary>
#if NETCORE
    [System.Runtime.Versioning.SupportedOSPlatform("Windows")]
#endif
public unsafe int NumEncryptCerts {    get {
	    ClsMime *objVal = m_impl;
	    if (objVal == (ClsMime *)0) {
		return 0;
	    }
	    int retVal = Chilkat.Module1.fhh(objVal);
	    System.GC.KeepAlive(this);
	    return retVal;
    } }

    /// <summary>
    /// (RO) The number of header fields in a MIME object corresponding to an email message.
    /// </summary>
#if NETCORE
    [System.Runtime.Versioning.SupportedOSPlatform("Windows")]
#endif
public unsafe int NumHeaderFields {    get {
	    ClsMime *objVal = m_impl;
	    if (objVal == (ClsMime *)0) {
		return 0;
	    }
	    int retVal = Chilkat.Module1.fhg(objVal);
	    System.GC.KeepAlive(this);
	    return retVal;
    } }

    /// <summary>
    /// (RO) The number of MIME parts contained in a MIME object corresponding to an email message.
    /// </summary>
#if NETCORE
    [System.Runtime.Versioning.SupportedOSPlatform("Windows")]
#endif
public unsafe int NumParts {    get {
	    ClsMime *objVal = m_impl;
	    if (objVal == (ClsMime *)0) {
		return 0;
	    }
	    int retVal = Chilkat.Module1.fhf(objVal);
	    System.GC.KeepAlive(this);
	    return retVal;
    } }

    /// <summary>
    /// The number of certificates available for signing (i.e. the number of certificates with private keys).
    /// </summary>
#if NETCORE
    [System.Runtime.Versioning.SupportedOSPlatform("Windows")]
#endif
public unsafe int NumSignerCerts {    get {
	    ClsMime *objVal = m_impl;
	    if (objVal == (ClsMime *)0) {
		return 0;
	    }
	    int retVal = Chilkat.Module1.fhe(objVal);
	    System.GC.KeepAlive(this);
	    return retVal;
    } }

    /// <summary>
    /// If true, then OAEP padding is used for RSA encryption. Otherwise PKCS1 v1.5 style padding is used.
    /// </summary>
#if NETCORE
    [System.Runtime.Versioning.SupportedOSPlatform("Windows")]
#endif
public unsafe bool OaepPadding {    [return: MarshalAs(UnmanagedType.I1)]
	get {
	    ClsMime *objVal = m_impl;
	    if (objVal == (ClsMime *)0) {
		return false;
	    }
	    bool retVal = Chilkat.Module1.fgz(objVal);
	    System.GC.KeepAlive(this);
	    return retVal;
	}

	[param : MarshalAs(UnmanagedType.I1)]
	set {
	    ClsMime *objVal = m_impl;
	    if (objVal == (ClsMime *)0) {
		 return;
	    }
	    Chilkat.Module1.fgy(objVal,value);
	    System.GC.KeepAlive(this);
	} }

    /// <summary>
    /// The PKCS7 key length, measured in bits, for creating or decrypting enveloped MIME.
    /// </summary>
#if NETCORE
    [System.Runtime.Versioning.SupportedOSPlatform("Windows")]
#endif
public unsafe int Pkcs7KeyLength {    get {
	    ClsMime *objVal = m_impl;
	    if (objVal == (ClsMime *)0) {
		return 0;
	    }
	    int retVal = Chilkat.Module1.fgv(objVal);
	    System.GC.KeepAlive(this);
	    return retVal;
	}

	set {
	    ClsMime *objVal = m_impl;
	    if (objVal == (ClsMime *)0) {
		 return;
	    }
	    Chilkat.Module1.fgu(objVal,value);
	    System.GC.KeepAlive(this);
	} }

    /// <summary>
    /// When this property is set to True, x-pkcs7-signature and x-pkcs7-encrypt bodies are unwrapped. 
    /// </summary>
#if NETCORE
    [System.Runtime.Versioning.SupportedOSPlatform("Windows")]
#endif
public unsafe bool UnwrapExtras {    [return: MarshalAs(UnmanagedType.I1)]
	get {
	    ClsMime *objVal = m_impl;
	    if (objVal == (ClsMime *)0) {
		return false;
	    }
	    bool retVal = Chilkat.Module1.fgn(objVal);
	    System.GC.KeepAlive(this);
	    return retVal;
	}

	[param : MarshalAs(UnmanagedType.I1)]
	set {
	    ClsMime *objVal = m_impl;
	    if (objVal == (ClsMime *)0) {
		 return;
	    }
	    Chilkat.Module1.fgm(objVal,value);
	    System.GC.KeepAlive(this);
	} }

    /// <summary>
    /// Controls whether a Content-Description header is added when this MIME object's content is set.
    /// </summary>
#if NETCORE
    [System.Runtime.Versioning.SupportedOSPlatform("Windows")]
#endif
public unsafe bool UseMmDescription {    [return: MarshalAs(UnmanagedType.I1)]
	get {
	    ClsMime *objVal = m_impl;
	    if (objVal == (ClsMime *)0) {
		return false;
	    }
	    bool retVal = Chilkat.Module1.fgl(objVal);
	    System.GC.KeepAlive(this);
	    return retVal;
	}

	[param : MarshalAs(UnmanagedType.I1)]
	set {
	    ClsMime *objVal = m_impl;
	    if (objVal == (ClsMime *)0) {
		 return;
	    }
	    Chilkat.Module1.fgk(objVal,value);
	    System.GC.KeepAlive(this);
	} }

    /// <summary>
    /// When this property is set to True, signatures use the older x-pkcs7-signature content type.
    /// </summary>
#if NETCORE
    [System.Runtime.Versioning.SupportedOSPlatform("Windows")]
#endif
public unsafe bool UseXPkcs7 {    [return: MarshalAs(UnmanagedType.I1)]
	get {
	    ClsMime *objVal = m_impl;
	    if (objVal == (ClsMime *)0) {
		return false;
	    }
	    bool retVal = Chilkat.Module1.fgj(objVal);
	    System.GC.KeepAlive(this);
	    return retVal;
	}

	[param : MarshalAs(UnmanagedType.I1)]
	set {
	    ClsMime *objVal = m_impl;
	    if (objVal == (ClsMime *)0) {
		 return;
	    }
	    Chilkat.Module1.fgi(objVal,value);
	    System.GC.KeepAlive(this);
	} }

    }
}

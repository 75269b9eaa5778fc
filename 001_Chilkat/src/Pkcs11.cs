/*
 * Wraps a reference-counted native Pkcs11 object in a managed class, exposing its certificate
 * count and last-call status without handing callers any pointers. Each constructor leaves m_impl
 * either null or holding one reference taken with Module1.AddRef. The properties forward to
 * Module1 and return false or 0 when m_impl is null. Dispose ends the wrapper's ownership of that
 * reference.
 */
namespace Chilkat {
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
public partial class Pkcs11 : IDisposable {
  object m_lockImpl;
  unsafe ClsPkcs11* m_impl;

  /// <summary>
  /// Adopts a native object the caller already holds. The AddRef gives this wrapper its own
  /// reference, so the caller's reference is still the caller's to release.
  /// </summary>
  public unsafe Pkcs11( void* impl ) {
    m_impl = (ClsPkcs11*)impl;
    m_lockImpl = new object();
    ClsPkcs11* existing = m_impl;
    if( existing != null ) {
      Module1.AddRef( (RefCountedObject*)existing );
    }
    Module1.LastObjectTag = 864;
    GC.KeepAlive( this );
  }

  public unsafe Pkcs11() {
    m_lockImpl = new object();
    ClsPkcs11* created = Module1.CreatePkcs11();
    m_impl = created;
    if( created != null ) {
      Module1.AddRef( (RefCountedObject*)created );
    }
    Module1.LastObjectTag = 864;
    GC.KeepAlive( this );
  }

  public unsafe void* getImpl() {
    return m_impl;
  }

  public unsafe bool LastMethodSuccess {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      ClsPkcs11* impl = m_impl;
      if( impl == null ) {
        return false;
      }
      // The status call takes a ClsBase pointer, so the Pkcs11 pointer is cast to it.
      bool result = Module1.GetLastMethodSuccess( (ClsBase*)impl );
      GC.KeepAlive( this );
      return result;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      ClsPkcs11* impl = m_impl;
      if( impl != null ) {
        Module1.SetLastMethodSuccess( (ClsBase*)impl, value );
        GC.KeepAlive( this );
      }
    }
  }

  public unsafe int NumCerts {
    get {
      ClsPkcs11* impl = m_impl;
      if( impl == null ) {
        return 0;
      }
      int result = Module1.Pkcs11GetNumCerts( impl );
      GC.KeepAlive( this );
      return result;
    }
  }
  
#region Dispose Pattern
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool disposing ) {
    if( disposing ) {
      destroy();
    }
    else {
      finalDispose();
    }
  }

  public void Dispose() {
    Dispose( true );
    GC.SuppressFinalize( this );
    GC.KeepAlive( this );
  }
  #endregion
}
}

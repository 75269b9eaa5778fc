/*
 * Wraps a native public key object, reporting whether it is empty, its key size and its last-call
 * status. It uses the same construct, forward and dispose scheme as the other wrappers in this
 * namespace.
 */
namespace Chilkat {
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
public partial class PublicKey : IDisposable {
  object m_lockImpl;
  unsafe ClsPublicKey* m_impl;

  public unsafe PublicKey( void* impl ) {
    m_impl = (ClsPublicKey*)impl;
    m_lockImpl = new object();
    ClsPublicKey* existing = m_impl;
    if( existing != null ) {
      Module1.AddRef( (RefCountedObject*)existing );
    }
    Module1.LastObjectTag = 864;
    GC.KeepAlive( this );
  }

  public unsafe PublicKey() {
    m_lockImpl = new object();
    // If creation returns null, no reference is taken and the wrapper stays without a native
    // object.
    ClsPublicKey* created = Module1.CreatePublicKey();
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

  /// <summary>
  /// With no native object this returns false, so a wrapper whose creation failed does not report
  /// itself as empty.
  /// </summary>
  public unsafe bool Empty {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      ClsPublicKey* impl = m_impl;
      if( impl == null ) {
        return false;
      }
      bool result = Module1.PublicKeyGetEmpty( impl );
      GC.KeepAlive( this );
      return result;
    }
  }

  /// <summary>
  /// Returns 0 when m_impl is null, without calling into Module1.
  /// </summary>
  public unsafe int KeySize {
    get {
      ClsPublicKey* impl = m_impl;
      if( impl == null ) {
        return 0;
      }
      int result = Module1.PublicKeyGetKeySize( impl );
      GC.KeepAlive( this );
      return result;
    }
  }

  public unsafe bool LastMethodSuccess {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      ClsPublicKey* impl = m_impl;
      if( impl == null ) {
        return false;
      }
      bool result = Module1.GetLastMethodSuccess( (ClsBase*)impl );
      GC.KeepAlive( this );
      return result;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      ClsPublicKey* impl = m_impl;
      if( impl != null ) {
        Module1.SetLastMethodSuccess( (ClsBase*)impl, value );
        GC.KeepAlive( this );
      }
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
    // Follows Dispose(true), so the runtime will not finalize this object after explicit disposal.
    GC.SuppressFinalize( this );
    GC.KeepAlive( this );
  }
  #endregion
}
}

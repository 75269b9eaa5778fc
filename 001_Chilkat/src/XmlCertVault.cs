/*
 * Wraps a native XML certificate vault object, exposing only its last-call status. Its native
 * lifetime is held through one reference taken at construction and ended through Dispose.
 */
namespace Chilkat {
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
public partial class XmlCertVault : IDisposable {
  object m_lockImpl;
  unsafe ClsXmlCertVault* m_impl;

  /// <summary>
  /// Null is accepted and yields a wrapper with no native object, whose LastMethodSuccess always
  /// reads false.
  /// </summary>
  public unsafe XmlCertVault( void* impl ) {
    m_impl = (ClsXmlCertVault*)impl;
    m_lockImpl = new object();
    ClsXmlCertVault* existing = m_impl;
    if( existing != null ) {
      Module1.AddRef( (RefCountedObject*)existing );
    }
    // Every wrapper constructor in this namespace records the same value, 864, in
    // Module1.LastObjectTag.
    Module1.LastObjectTag = 864;
    GC.KeepAlive( this );
  }

  public unsafe XmlCertVault() {
    m_lockImpl = new object();
    ClsXmlCertVault* created = Module1.CreateXmlCertVault();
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
      ClsXmlCertVault* impl = m_impl;
      if( impl == null ) {
        return false;
      }
      bool result = Module1.GetLastMethodSuccess( (ClsBase*)impl );
      GC.KeepAlive( this );
      return result;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      ClsXmlCertVault* impl = m_impl;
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

  /// <summary>
  /// Disposes through the disposing path, then suppresses finalization so the object is not cleaned
  /// up a second time that way.
  /// </summary>
  public void Dispose() {
    Dispose( true );
    GC.SuppressFinalize( this );
    GC.KeepAlive( this );
  }
  #endregion
}
}

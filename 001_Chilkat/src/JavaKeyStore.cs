/*
 * Wraps a native object, reached through the pointer m_impl, that reports counts of private keys,
 * secret keys and trusted certificates and holds a few flags. Each property forwards its read or
 * write to a static Module1 function, passing that pointer. Both constructors pass a non-null
 * pointer to Module1.auf and then store 864 in the shared static Module1.ta. Every accessor
 * returns false or 0, or drops the write, when the pointer is null. Disposal routes to jdx or jdy
 * depending on the disposing flag.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
namespace Chilkat {
public partial class JavaKeyStore: IDisposable {
  private object m_lockImpl;
  private unsafe ClsJavaKeyStore *m_impl;
 
  /// <summary>
  /// Adopts a native object supplied by the caller; a null impl is accepted, and every property
  /// then returns its default result.
  /// </summary>
  public unsafe JavaKeyStore(void *impl)
    {
    m_impl = (ClsJavaKeyStore *)impl;
    m_lockImpl = new object();
    if ((m_impl) != null) {
        Module1.auf((RefCountedObject*)(m_impl));
      }
    // Module1.ta is static, so each construction through either overload overwrites the same
    // shared value.
    Module1.ta = 864;
    // Keeps this wrapper reachable until the constructor's native calls are done, so it cannot be
    // collected while they run.
    GC.KeepAlive(this);
    }
 
  public unsafe JavaKeyStore()
    {
    m_lockImpl = new object();
    // Obtains the native object from Module1.efw; if that yields null, the instance is still built
    // and behaves like the null case of the other constructor.
    m_impl = Module1.efw();
    if ((m_impl) != null) {
        Module1.auf((RefCountedObject*)(m_impl));
      }
    Module1.ta = 864;
    GC.KeepAlive(this);
    }
 
  /// <summary>
  /// Returns the raw pointer without calling GC.KeepAlive, so a caller that uses it must keep this
  /// wrapper reachable itself.
  /// </summary>
  public unsafe void * getImpl()
    {
    return m_impl;
    }

  // PropertyCodeGen: BoolProperty
  public unsafe bool LastMethodSuccess
    {
    [return:MarshalAs(UnmanagedType.U1)]
    get {
      ClsJavaKeyStore *impl = m_impl;
      if (impl == null) {
        return false;
      }
      // The pointer is passed as ClsBase* rather than ClsJavaKeyStore*, unlike the other
      // properties, so this flag is read through the base type's accessor.
      bool retVal = Module1.atf((ClsBase *)impl);
      GC.KeepAlive(this);
      return retVal;
    }
    [param:MarshalAs(UnmanagedType.U1)]
    set {
      ClsJavaKeyStore *impl = m_impl;
      if (impl != null) {
        Module1.ate((ClsBase *)(impl), value);
        GC.KeepAlive(this);
      }
    }
  }

  // PropertyCodeGen: ReadOnlyIntProperty
  public unsafe int NumPrivateKeys
    {
    get {
      ClsJavaKeyStore *impl = m_impl;
      if (impl == null) {
        return 0;
      }
      int retVal = Module1.efv(impl);
      GC.KeepAlive(this);
      return retVal;
    }
  }

  // PropertyCodeGen: ReadOnlyIntProperty
  public unsafe int NumSecretKeys
    {
    get {
      ClsJavaKeyStore *impl = m_impl;
      if (impl == null) {
        return 0;
      }
      int retVal = Module1.efu(impl);
      GC.KeepAlive(this);
      return retVal;
    }
  }

  // PropertyCodeGen: ReadOnlyIntProperty
  public unsafe int NumTrustedCerts
    {
    get {
      ClsJavaKeyStore *impl = m_impl;
      if (impl == null) {
        return 0;
      }
      int retVal = Module1.eft(impl);
      GC.KeepAlive(this);
      return retVal;
    }
  }

  // PropertyCodeGen: BoolProperty
  public unsafe bool RequireCompleteChain
    {
    [return:MarshalAs(UnmanagedType.U1)]
    get {
      ClsJavaKeyStore *impl = m_impl;
      if (impl == null) {
        return false;
      }
      bool retVal = Module1.efs(impl);
      GC.KeepAlive(this);
      return retVal;
    }
    [param:MarshalAs(UnmanagedType.U1)]
    set {
      ClsJavaKeyStore *impl = m_impl;
      if (impl != null) {
        Module1.efr(impl, value);
        GC.KeepAlive(this);
      }
    }
  }

  // PropertyCodeGen: BoolProperty
  public unsafe bool VerifyKeyedDigest
    {
    [return:MarshalAs(UnmanagedType.U1)]
    get {
      ClsJavaKeyStore *impl = m_impl;
      if (impl == null) {
        return false;
      }
      bool retVal = Module1.efq(impl);
      GC.KeepAlive(this);
      return retVal;
    }
    [param:MarshalAs(UnmanagedType.U1)]
    set {
      ClsJavaKeyStore *impl = m_impl;
      if (impl != null) {
        Module1.efp(impl, value);
        GC.KeepAlive(this);
      }
    }
  }

  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    if (disposing) {
      this.jdx();
      }
    else {
      this.jdy();
      }
    }
 
  public void Dispose()
    {
    // SuppressFinalize is reached only if Dispose(true) returns normally, so an exception there
    // leaves finalization enabled.
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
    }
 }
}

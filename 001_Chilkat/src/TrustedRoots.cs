/*
 * Wraps a native trusted-roots object, exposing a certificate count, two boolean settings
 * forwarded straight to Module1, last-call status, and six events wired like those of PrivateKey.
 * Each constructor takes one native reference. LoadTaskCaller swaps that reference for the caller
 * object a Task reports, releasing the old reference first. While m_impl is null, every property
 * returns false or 0 and every setter does nothing.
 */
namespace Chilkat {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
public partial class TrustedRoots : IDisposable {
  object m_lockImpl;
  /// <summary>
  /// This is the single native reference the wrapper owns. Apart from the constructors,
  /// LoadTaskCaller is the only member here that assigns it.
  /// </summary>
  unsafe ClsTrustedRoots* m_impl;
  AbortCheckEventHandler m_abortCheck;
  PercentDoneEventHandler m_percentDone;
  ProgressInfoEventHandler m_progressInfo;
  TextDataEventHandler m_textData;
  BinaryDataEventHandler m_binaryData;
  TaskCompletedEventHandler m_taskCompleted;

  /// <summary>
  /// Takes a reference of its own on the given pointer. Passing null leaves the wrapper with no
  /// native object.
  /// </summary>
  public unsafe TrustedRoots( void* impl ) {
    m_impl = (ClsTrustedRoots*)impl;
    m_lockImpl = new object();
    ClsTrustedRoots* existing = m_impl;
    if( existing != null ) {
      Module1.AddRef( (RefCountedObject*)existing );
    }
    Module1.LastObjectTag = 864;
    GC.KeepAlive( this );
  }

  public unsafe TrustedRoots() {
    m_lockImpl = new object();
    // Creation may return null, in which case AddRef is skipped and m_impl stays null.
    ClsTrustedRoots* created = Module1.CreateTrustedRoots();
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
  /// Always true, and the empty setter ignores assignments.
  /// </summary>
  public bool EnableEvents {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      return true;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
    }
  }

  public event AbortCheckEventHandler OnAbortCheck {
    // Locks on this instance while rebuilding the invocation list, so two threads subscribing at
    // once both end up in it.
    [MethodImpl(MethodImplOptions.Synchronized)]
    add {
      m_abortCheck = (AbortCheckEventHandler)Delegate.Combine( m_abortCheck, value );
      GC.KeepAlive( this );
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      m_abortCheck = (AbortCheckEventHandler)Delegate.Remove( m_abortCheck, value );
      GC.KeepAlive( this );
    }
  }
  protected void raise_OnAbortCheck( object sender, AbortCheckEventArgs args ) {
    // Reading the field into a local once guards against it becoming null between the check and
    // the call.
    AbortCheckEventHandler handler = m_abortCheck;
    if( handler != null ) {
      handler( sender, args );
    }
  }
  /// <summary>
  /// Public twin of raise_OnAbortCheck. Subscribers run synchronously, in subscription order, on
  /// the thread that calls it.
  /// </summary>
  public void FireAbortCheck( object sender, AbortCheckEventArgs args ) {
    AbortCheckEventHandler handler = m_abortCheck;
    if( handler != null ) {
      handler( sender, args );
    }
  }

  public event PercentDoneEventHandler OnPercentDone {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add {
      m_percentDone = (PercentDoneEventHandler)Delegate.Combine( m_percentDone, value );
      GC.KeepAlive( this );
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      m_percentDone = (PercentDoneEventHandler)Delegate.Remove( m_percentDone, value );
      GC.KeepAlive( this );
    }
  }
  protected void raise_OnPercentDone( object sender, PercentDoneEventArgs args ) {
    PercentDoneEventHandler handler = m_percentDone;
    if( handler != null ) {
      handler( sender, args );
    }
  }
  public void FirePercentDone( object sender, PercentDoneEventArgs args ) {
    PercentDoneEventHandler handler = m_percentDone;
    if( handler != null ) {
      handler( sender, args );
    }
  }

  public event ProgressInfoEventHandler OnProgressInfo {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add {
      m_progressInfo = (ProgressInfoEventHandler)Delegate.Combine( m_progressInfo, value );
      GC.KeepAlive( this );
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      m_progressInfo = (ProgressInfoEventHandler)Delegate.Remove( m_progressInfo, value );
      GC.KeepAlive( this );
    }
  }
  protected void raise_OnProgressInfo( object sender, ProgressInfoEventArgs args ) {
    ProgressInfoEventHandler handler = m_progressInfo;
    if( handler != null ) {
      handler( sender, args );
    }
  }
  public void FireProgressInfo( object sender, ProgressInfoEventArgs args ) {
    ProgressInfoEventHandler handler = m_progressInfo;
    if( handler != null ) {
      handler( sender, args );
    }
  }

  public event TextDataEventHandler OnTextData {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add {
      m_textData = (TextDataEventHandler)Delegate.Combine( m_textData, value );
      GC.KeepAlive( this );
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      m_textData = (TextDataEventHandler)Delegate.Remove( m_textData, value );
      GC.KeepAlive( this );
    }
  }
  protected void raise_OnTextData( object sender, TextDataEventArgs args ) {
    TextDataEventHandler handler = m_textData;
    if( handler != null ) {
      handler( sender, args );
    }
  }
  public void FireTextData( object sender, TextDataEventArgs args ) {
    TextDataEventHandler handler = m_textData;
    if( handler != null ) {
      handler( sender, args );
    }
  }

  public event BinaryDataEventHandler OnBinaryData {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add {
      m_binaryData = (BinaryDataEventHandler)Delegate.Combine( m_binaryData, value );
      GC.KeepAlive( this );
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      m_binaryData = (BinaryDataEventHandler)Delegate.Remove( m_binaryData, value );
      GC.KeepAlive( this );
    }
  }
  protected void raise_OnBinaryData( object sender, BinaryDataEventArgs args ) {
    BinaryDataEventHandler handler = m_binaryData;
    if( handler != null ) {
      handler( sender, args );
    }
  }
  public void FireBinaryData( object sender, BinaryDataEventArgs args ) {
    BinaryDataEventHandler handler = m_binaryData;
    if( handler != null ) {
      handler( sender, args );
    }
  }

  public event TaskCompletedEventHandler OnTaskCompleted {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add {
      m_taskCompleted = (TaskCompletedEventHandler)Delegate.Combine( m_taskCompleted, value );
      GC.KeepAlive( this );
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      m_taskCompleted = (TaskCompletedEventHandler)Delegate.Remove( m_taskCompleted, value );
      GC.KeepAlive( this );
    }
  }
  protected void raise_OnTaskCompleted( object sender, TaskCompletedEventArgs args ) {
    TaskCompletedEventHandler handler = m_taskCompleted;
    if( handler != null ) {
      handler( sender, args );
    }
  }
  public void FireTaskCompleted( object sender, TaskCompletedEventArgs args ) {
    TaskCompletedEventHandler handler = m_taskCompleted;
    if( handler != null ) {
      handler( sender, args );
    }
  }

  public unsafe bool LastMethodSuccess {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      ClsTrustedRoots* impl = m_impl;
      if( impl == null ) {
        return false;
      }
      bool result = Module1.GetLastMethodSuccess( (ClsBase*)impl );
      GC.KeepAlive( this );
      return result;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      ClsTrustedRoots* impl = m_impl;
      if( impl != null ) {
        Module1.SetLastMethodSuccess( (ClsBase*)impl, value );
        GC.KeepAlive( this );
      }
    }
  }

  /// <summary>
  /// Forwards to the native count, and returns 0 when no native object exists.
  /// </summary>
  public unsafe int NumCerts {
    get {
      ClsTrustedRoots* impl = m_impl;
      if( impl == null ) {
        return 0;
      }
      int result = Module1.TrustedRootsGetNumCerts( impl );
      GC.KeepAlive( this );
      return result;
    }
  }

  /// <summary>
  /// This setting and TrustSystemCaRoots below are stored only on the native object, so assigning
  /// either before a native object exists has no lasting effect.
  /// </summary>
  public unsafe bool RejectSelfSignedCerts {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      ClsTrustedRoots* impl = m_impl;
      if( impl == null ) {
        return false;
      }
      bool result = Module1.TrustedRootsGetRejectSelfSignedCerts( impl );
      GC.KeepAlive( this );
      return result;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      ClsTrustedRoots* impl = m_impl;
      if( impl != null ) {
        Module1.TrustedRootsSetRejectSelfSignedCerts( impl, value );
        GC.KeepAlive( this );
      }
    }
  }

  public unsafe bool TrustSystemCaRoots {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      ClsTrustedRoots* impl = m_impl;
      if( impl == null ) {
        return false;
      }
      bool result = Module1.TrustedRootsGetTrustSystemCaRoots( impl );
      GC.KeepAlive( this );
      return result;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      ClsTrustedRoots* impl = m_impl;
      if( impl != null ) {
        Module1.TrustedRootsSetTrustSystemCaRoots( impl, value );
        GC.KeepAlive( this );
      }
    }
  }

  /// <summary>
  /// Rebinds this wrapper to the caller object a Task reports. If task is null, task.getImpl() is
  /// null, or no caller object comes back, it returns false and m_impl is unchanged. Otherwise the
  /// old reference is released, the caller object gains one, and later reads such as NumCerts go to
  /// the caller's object.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  public unsafe bool LoadTaskCaller( Task task ) {
    if( task == null ) {
      return false;
    }
    // getImpl returns the Task's raw pointer, and a Task wrapper without a native object ends the
    // call with false.
    ClsTask* taskImpl = (ClsTask*)task.getImpl();
    if( taskImpl == null ) {
      GC.KeepAlive( this );
      return false;
    }
    // The constant 33u is passed to the lookup as given, and the returned pointer is cast to
    // ClsTrustedRoots*.
    ClsTrustedRoots* caller = (ClsTrustedRoots*)Module1.TaskGetCallerObject( taskImpl, 33u );
    if( caller == null ) {
      GC.KeepAlive( this );
      return false;
    }
    // Releasing the previous reference and then taking one on the new object keeps the count at
    // one reference per wrapper.
    ClsTrustedRoots* previous = m_impl;
    if( previous != null ) {
      Module1.DecRef( (RefCountedObject*)previous );
    }
    Module1.AddRef( (RefCountedObject*)caller );
    m_impl = caller;
    return true;
  }
  
#region Dispose Pattern
  /// <summary>
  /// A true argument arrives from the public Dispose and calls destroy, while false calls
  /// finalDispose.
  /// </summary>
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
    // After explicit disposal, finalization is suppressed, so the non-disposing path does not run
    // as well.
    GC.SuppressFinalize( this );
    GC.KeepAlive( this );
  }
  #endregion

  /// <summary>
  /// Because these delegate types are nested in this class, a delegate instance of PrivateKey's
  /// AbortCheckEventHandler cannot be added here directly. A method group with the same signature
  /// can be.
  /// </summary>
  public delegate void AbortCheckEventHandler( object sender, AbortCheckEventArgs args );
  public delegate void BinaryDataEventHandler( object sender, BinaryDataEventArgs args );
  public delegate void PercentDoneEventHandler( object sender, PercentDoneEventArgs args );
  public delegate void ProgressInfoEventHandler( object sender, ProgressInfoEventArgs args );
  public delegate void TaskCompletedEventHandler( object sender, TaskCompletedEventArgs args );
  public delegate void TextDataEventHandler( object sender, TextDataEventArgs args );
}
}

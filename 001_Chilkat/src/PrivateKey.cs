/*
 * Wraps a native private key object, exposing its bit length and last-call status, and lets
 * managed code subscribe to six events. Construction either adopts an existing native pointer or
 * creates a new one, and both paths add one reference. Each event keeps a multicast delegate
 * field. Subscriptions change that field under the instance lock, while the raise_ and Fire
 * methods read it once and invoke every subscriber synchronously on the calling thread.
 */
namespace Chilkat {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
public partial class PrivateKey : IDisposable {
  object m_lockImpl;
  /// <summary>
  /// This is null when creation failed or a null pointer was adopted. Every member below then
  /// returns false or 0, or does nothing, instead of calling into Module1.
  /// </summary>
  unsafe ClsPrivateKey* m_impl;
  /// <summary>
  /// Each field holds the combined invocation list for one event, or null when that event has no
  /// subscribers.
  /// </summary>
  AbortCheckEventHandler m_abortCheck;
  PercentDoneEventHandler m_percentDone;
  ProgressInfoEventHandler m_progressInfo;
  TextDataEventHandler m_textData;
  BinaryDataEventHandler m_binaryData;
  TaskCompletedEventHandler m_taskCompleted;

  public unsafe PrivateKey( void* impl ) {
    m_impl = (ClsPrivateKey*)impl;
    m_lockImpl = new object();
    ClsPrivateKey* existing = m_impl;
    if( existing != null ) {
      Module1.AddRef( (RefCountedObject*)existing );
    }
    Module1.LastObjectTag = 864;
    // Keeps the wrapper reachable up to this point, so the garbage collector cannot collect it and
    // run cleanup while the native call above is still in use.
    GC.KeepAlive( this );
  }

  public unsafe PrivateKey() {
    m_lockImpl = new object();
    ClsPrivateKey* created = Module1.CreatePrivateKey();
    m_impl = created;
    if( created != null ) {
      Module1.AddRef( (RefCountedObject*)created );
    }
    Module1.LastObjectTag = 864;
    GC.KeepAlive( this );
  }

  /// <summary>
  /// Returns the raw pointer without calling AddRef, so the reference count is unchanged and
  /// callers borrow this wrapper's reference.
  /// </summary>
  public unsafe void* getImpl() {
    return m_impl;
  }

  /// <summary>
  /// The getter reports true whatever was assigned, and the setter discards its value, so events
  /// cannot be switched off through this property.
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
    // Synchronized locks on this instance, so concurrent add and remove calls cannot lose each
    // other's read-modify-write of the delegate field.
    [MethodImpl(MethodImplOptions.Synchronized)]
    add {
      // Combining with a null field yields just the new handler. Adding the same handler twice
      // makes it run twice per raise.
      m_abortCheck = (AbortCheckEventHandler)Delegate.Combine( m_abortCheck, value );
      GC.KeepAlive( this );
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      // Remove drops the last occurrence of the handler and leaves the list unchanged if the
      // handler is absent. Removing the only subscriber sets the field back to null.
      m_abortCheck = (AbortCheckEventHandler)Delegate.Remove( m_abortCheck, value );
      GC.KeepAlive( this );
    }
  }
  protected void raise_OnAbortCheck( object sender, AbortCheckEventArgs args ) {
    // Copying the field first means an unsubscribe on another thread after the null check cannot
    // make the call below hit null.
    AbortCheckEventHandler handler = m_abortCheck;
    if( handler != null ) {
      handler( sender, args );
    }
  }
  /// <summary>
  /// Does the same as raise_OnAbortCheck but is public, so code outside the class can raise the
  /// event. A handler exception propagates to the caller and stops the remaining subscribers from
  /// running.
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

  public unsafe int BitLength {
    get {
      ClsPrivateKey* impl = m_impl;
      if( impl == null ) {
        return 0;
      }
      int result = Module1.PrivateKeyGetBitLength( impl );
      GC.KeepAlive( this );
      return result;
    }
  }

  public unsafe bool LastMethodSuccess {
    [return: MarshalAs(UnmanagedType.U1)]
    get {
      ClsPrivateKey* impl = m_impl;
      if( impl == null ) {
        return false;
      }
      bool result = Module1.GetLastMethodSuccess( (ClsBase*)impl );
      GC.KeepAlive( this );
      return result;
    }
    // Assignments are dropped when there is no native object, so a later get still returns false.
    [param: MarshalAs(UnmanagedType.U1)]
    set {
      ClsPrivateKey* impl = m_impl;
      if( impl != null ) {
        Module1.SetLastMethodSuccess( (ClsBase*)impl, value );
        GC.KeepAlive( this );
      }
    }
  }
  
#region Dispose Pattern
  /// <summary>
  /// The attribute lets this method handle corrupted-state exceptions where the runtime honors it.
  /// A true argument comes from the public Dispose and calls destroy, while false routes to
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
    // Tells the runtime that this object no longer needs finalizing after explicit disposal, so
    // cleanup does not run a second time through that path.
    GC.SuppressFinalize( this );
    GC.KeepAlive( this );
  }
  #endregion

  /// <summary>
  /// These delegate types are nested in PrivateKey, so they are distinct from the same-named types
  /// declared in TrustedRoots.
  /// </summary>
  public delegate void AbortCheckEventHandler( object sender, AbortCheckEventArgs args );
  public delegate void BinaryDataEventHandler( object sender, BinaryDataEventArgs args );
  public delegate void PercentDoneEventHandler( object sender, PercentDoneEventArgs args );
  public delegate void ProgressInfoEventHandler( object sender, ProgressInfoEventArgs args );
  public delegate void TaskCompletedEventHandler( object sender, TaskCompletedEventArgs args );
  public delegate void TextDataEventHandler( object sender, TextDataEventArgs args );
}
}

/*
 * Wraps a native ClsCodeSign pointer in a managed object and adds a native reference to it when a
 * non-null pointer is adopted or created. The properties forward to NativeLib getters and setters,
 * and each checks the pointer for null first. Six multicast delegate fields hold event
 * subscribers, and the matching raise_ and Fire methods invoke them. Dispose(true) runs
 * DisposeImpl, while Dispose(false) runs FinalizeImpl. Calls that touch native memory end with
 * GC.KeepAlive(this), so the wrapper cannot be collected while the pointer is still in use.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

namespace Chilkat {

  public partial class CodeSign : IDisposable {
    /// <summary>
    /// A lock object that each constructor creates for its own instance.
    /// </summary>
    private object m_lockImpl;
    /// <summary>
    /// Can be null, and then every property getter returns its default (0 or false) and every
    /// setter does nothing.
    /// </summary>
    private unsafe ClsCodeSign* m_impl;

    /// <summary>
    /// Adopts an existing native pointer and does not create a new native object; a null pointer
    /// gives a wrapper whose properties all return defaults.
    /// </summary>
    public unsafe CodeSign(void *impl) {
      m_impl = (ClsCodeSign*)impl;
      m_lockImpl = new object();

      if (m_impl != null) {
        // Takes a native reference so this wrapper shares ownership of the object. It is skipped
        // for null because there is nothing to count.
        NativeLib.AddObjectRef((RefCountedObject*)m_impl);
      }

      // Every construction refreshes the shared version value, so it reflects the most recently
      // constructed wrapper.
      NativeLib.LoadedVersion = ChilkatUtils.getChilkatVersion();
      // Keeps this wrapper reachable until the native calls above have finished.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Creates an instance of the CodeSign class.
    /// </summary>

    public unsafe CodeSign() {
      m_lockImpl = new object();
      // NewCodeSign can return null, and then the wrapper stays usable but inert, as with the
      // pointer constructor.
      ClsCodeSign* tmp = NativeLib.NewCodeSign();
      m_impl = tmp;
      if (m_impl != null) {
        NativeLib.AddObjectRef((RefCountedObject*)m_impl);
      }

      NativeLib.LoadedVersion = ChilkatUtils.getChilkatVersion();
      GC.KeepAlive(this);

    }

    /// <summary>
    /// This function is used internally -- it is not intended for public use.
    /// </summary>

    public unsafe void *getImpl() {
      // Returns the raw pointer without adding a reference, so the caller must keep this wrapper
      // alive for as long as it uses the pointer.
      return m_impl;
    }

    /// <summary>
    /// Always reads true, and assignments are ignored. U1 marshals the bool as a single byte.
    /// </summary>
    public bool EnableEvents { [return: MarshalAs(UnmanagedType.U1)]get {return true; } [param: MarshalAs(UnmanagedType.U1)]set {/* Do nothing! */} }

    #region delegate AbortCheckEventHandler
    public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

    /// <summary>
    /// Null while nobody is subscribed; otherwise it holds a combined delegate that calls each
    /// subscriber in the order they were added.
    /// </summary>
    private AbortCheckEventHandler m_abortCheckHandlers;

    public event AbortCheckEventHandler OnAbortCheck {
      // Delegate.Combine returns a new delegate, so without Synchronized two concurrent adds could
      // both read the old field and one subscriber would be lost.
      [MethodImplAttribute(MethodImplOptions.Synchronized)]add {m_abortCheckHandlers = (AbortCheckEventHandler)Delegate.Combine(m_abortCheckHandlers, value);GC.KeepAlive(this);}
      [MethodImplAttribute(MethodImplOptions.Synchronized)]remove {m_abortCheckHandlers = (AbortCheckEventHandler)Delegate.Remove(m_abortCheckHandlers, value);GC.KeepAlive(this);}
    }

    [SpecialName]
    protected void raise_OnAbortCheck(object sender, AbortCheckEventArgs args) {
      // Copying the field into a local first means that a concurrent remove which sets the field
      // to null cannot cause a null call between the check and the invoke.
      AbortCheckEventHandler handler = m_abortCheckHandlers;
      if (handler != null) {handler(sender,args);
      }
    }

    /// <summary>
    /// Does the same as raise_OnAbortCheck but is public, so code outside the class hierarchy can
    /// raise the event.
    /// </summary>
    public void FireAbortCheck(object sender, AbortCheckEventArgs args) {
      AbortCheckEventHandler handler = m_abortCheckHandlers;
      if (handler != null) {
        handler(sender,args);
      }
    }

    #endregion

    #region delegate PercentDoneEventHandler
    public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

    /// <summary>
    /// The same null-when-empty rule as the abort-check field, here for percent-done subscribers.
    /// </summary>
    private PercentDoneEventHandler m_percentDoneHandlers;

    public event PercentDoneEventHandler OnPercentDone {
      // Synchronized add and remove work here as they do for OnAbortCheck.
      [MethodImplAttribute(MethodImplOptions.Synchronized)]add {m_percentDoneHandlers = (PercentDoneEventHandler)Delegate.Combine(m_percentDoneHandlers, value);GC.KeepAlive(this);}
      [MethodImplAttribute(MethodImplOptions.Synchronized)]remove {m_percentDoneHandlers = (PercentDoneEventHandler)Delegate.Remove(m_percentDoneHandlers, value);GC.KeepAlive(this);}
    }

    [SpecialName]
    protected void raise_OnPercentDone(object sender, PercentDoneEventArgs args) {
      PercentDoneEventHandler handler = m_percentDoneHandlers;
      if (handler != null) {handler(sender,args);
      }
    }

    /// <summary>
    /// A public counterpart of raise_OnPercentDone that uses the same local-copy pattern.
    /// </summary>
    public void FirePercentDone(object sender, PercentDoneEventArgs args) {
      PercentDoneEventHandler handler = m_percentDoneHandlers;
      if (handler != null) {
        handler(sender,args);
      }
    }

    #endregion

    #region delegate ProgressInfoEventHandler
    public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

    private ProgressInfoEventHandler m_progressInfoHandlers;

    public event ProgressInfoEventHandler OnProgressInfo {
      [MethodImplAttribute(MethodImplOptions.Synchronized)]add {m_progressInfoHandlers = (ProgressInfoEventHandler)Delegate.Combine(m_progressInfoHandlers, value);GC.KeepAlive(this);}
      [MethodImplAttribute(MethodImplOptions.Synchronized)]remove {m_progressInfoHandlers = (ProgressInfoEventHandler)Delegate.Remove(m_progressInfoHandlers, value);GC.KeepAlive(this);}
    }

    [SpecialName]
    protected void raise_OnProgressInfo(object sender, ProgressInfoEventArgs args) {
      ProgressInfoEventHandler handler = m_progressInfoHandlers;
      if (handler != null) {handler(sender,args);
      }
    }

    /// <summary>
    /// With no subscribers this returns without doing anything, and the args are not touched.
    /// </summary>
    public void FireProgressInfo(object sender, ProgressInfoEventArgs args) {
      ProgressInfoEventHandler handler = m_progressInfoHandlers;
      if (handler != null) {
        handler(sender,args);
      }
    }

    #endregion

    #region delegate TextDataEventHandler
    public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);

    private TextDataEventHandler m_textDataHandlers;

    public event TextDataEventHandler OnTextData {
      [MethodImplAttribute(MethodImplOptions.Synchronized)]add {m_textDataHandlers = (TextDataEventHandler)Delegate.Combine(m_textDataHandlers, value);GC.KeepAlive(this);}
      [MethodImplAttribute(MethodImplOptions.Synchronized)]remove {m_textDataHandlers = (TextDataEventHandler)Delegate.Remove(m_textDataHandlers, value);GC.KeepAlive(this);}
    }

    [SpecialName]
    protected void raise_OnTextData(object sender, TextDataEventArgs args) {
      TextDataEventHandler handler = m_textDataHandlers;
      if (handler != null) {handler(sender,args);
      }
    }

    /// <summary>
    /// A public counterpart of raise_OnTextData.
    /// </summary>
    public void FireTextData(object sender, TextDataEventArgs args) {
      TextDataEventHandler handler = m_textDataHandlers;
      if (handler != null) {
        handler(sender,args);
      }
    }

    #endregion

    #region delegate BinaryDataEventHandler
    public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);

    private BinaryDataEventHandler m_binaryDataHandlers;

    public event BinaryDataEventHandler OnBinaryData {
      [MethodImplAttribute(MethodImplOptions.Synchronized)]add {m_binaryDataHandlers = (BinaryDataEventHandler)Delegate.Combine(m_binaryDataHandlers, value);GC.KeepAlive(this);}
      [MethodImplAttribute(MethodImplOptions.Synchronized)]remove {m_binaryDataHandlers = (BinaryDataEventHandler)Delegate.Remove(m_binaryDataHandlers, value);GC.KeepAlive(this);}
    }

    [SpecialName]
    protected void raise_OnBinaryData(object sender, BinaryDataEventArgs args) {
      BinaryDataEventHandler handler = m_binaryDataHandlers;
      if (handler != null) {handler(sender,args);
      }
    }

    /// <summary>
    /// A public counterpart of raise_OnBinaryData.
    /// </summary>
    public void FireBinaryData(object sender, BinaryDataEventArgs args) {
      BinaryDataEventHandler handler = m_binaryDataHandlers;
      if (handler != null) {
        handler(sender,args);
      }
    }

    #endregion

    #region delegate TaskCompletedEventHandler
    public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

    private TaskCompletedEventHandler m_taskCompletedHandlers;

    public event TaskCompletedEventHandler OnTaskCompleted {
      [MethodImplAttribute(MethodImplOptions.Synchronized)]add {m_taskCompletedHandlers = (TaskCompletedEventHandler)Delegate.Combine(m_taskCompletedHandlers, value);GC.KeepAlive(this);}
      [MethodImplAttribute(MethodImplOptions.Synchronized)]remove {m_taskCompletedHandlers = (TaskCompletedEventHandler)Delegate.Remove(m_taskCompletedHandlers, value);GC.KeepAlive(this);}
    }

    [SpecialName]
    protected void raise_OnTaskCompleted(object sender, TaskCompletedEventArgs args) {
      TaskCompletedEventHandler handler = m_taskCompletedHandlers;
      if (handler != null) {handler(sender,args);
      }
    }

    /// <summary>
    /// A public counterpart of raise_OnTaskCompleted. An exception thrown by a handler propagates
    /// to the caller, and any later handlers do not run.
    /// </summary>
    public void FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
      TaskCompletedEventHandler handler = m_taskCompletedHandlers;
      if (handler != null) {
        handler(sender,args);
      }
    }
    #endregion

    public unsafe int HeartbeatMs {
      get {
        // Without a native object this reads as 0, whatever was assigned before.
        if (m_impl == null) {return 0;}
        int result = NativeLib.GetHeartbeatMs((ClsBase*)m_impl);
        GC.KeepAlive(this);
        return (int)result;
      }
      set {
        // The value is passed through unchanged, with no range check in managed code.
        if (m_impl != null) {NativeLib.SetHeartbeatMs((ClsBase*)m_impl,(int)value);GC.KeepAlive(this);}
      }
    }

    /// <summary>
    /// True if the last method called succeeded, otherwise false.
    /// </summary>

    public unsafe bool LastMethodSuccess {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        // Reads false when there is no native object, even though no method has failed.
        if (m_impl == null) {return false;}
        bool result = NativeLib.GetLastMethodSuccess((ClsBase*)m_impl);
        GC.KeepAlive(this);
        return result;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set {
        // Lets callers reset the flag directly on the native object.
        if (m_impl != null) {NativeLib.SetLastMethodSuccess((ClsBase*)m_impl,value);GC.KeepAlive(this);}
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // True comes from the public Dispose(); false is the finalization path.
      if (disposing) {
        DisposeImpl();
      } else {
        FinalizeImpl();
      }
    }

    public void Dispose() {
      this.Dispose(true);
      // Tells the runtime not to finalize this object, because cleanup has already run through
      // Dispose(true).
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}

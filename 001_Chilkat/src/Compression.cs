using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

namespace Chilkat {

  public partial class Compression : IDisposable {
    /// <summary>
    /// m_lockImpl is a separate lock object held per instance. The event accessors lock on the
    /// instance itself instead.
    /// </summary>
    private object m_lockImpl;
    private unsafe ClsCompression* m_impl;

    /// <summary>
    /// This function is used internally -- it is not intended for public use.
    /// </summary>

    public unsafe void *getImpl() {
      return m_impl;
    }

    /// <summary>
    /// This is always true, and writes are ignored, the same as in CodeSign.
    /// </summary>
    public bool EnableEvents { [return: MarshalAs(UnmanagedType.U1)]get {return true; } [param: MarshalAs(UnmanagedType.U1)]set {/* Do nothing! */} }

    #region delegate AbortCheckEventHandler
    public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

    private AbortCheckEventHandler m_abortCheckHandlers;

    /// <summary>
    /// Adding and removing handlers is serialized per instance by Synchronized. The handlers are
    /// raised from a snapshot copy, as in CodeSign.
    /// </summary>
    public event AbortCheckEventHandler OnAbortCheck {
      [MethodImplAttribute(MethodImplOptions.Synchronized)]add {m_abortCheckHandlers = (AbortCheckEventHandler)Delegate.Combine(m_abortCheckHandlers, value);GC.KeepAlive(this);}
      [MethodImplAttribute(MethodImplOptions.Synchronized)]remove {m_abortCheckHandlers = (AbortCheckEventHandler)Delegate.Remove(m_abortCheckHandlers, value);GC.KeepAlive(this);}
    }

    [SpecialName]
    protected void raise_OnAbortCheck(object sender, AbortCheckEventArgs args) {
      AbortCheckEventHandler handler = m_abortCheckHandlers;
      if (handler != null) {handler(sender,args);
      }
    }

    public void FireAbortCheck(object sender, AbortCheckEventArgs args) {
      AbortCheckEventHandler handler = m_abortCheckHandlers;
      if (handler != null) {
        handler(sender,args);
      }
    }

    #endregion

    #region delegate PercentDoneEventHandler
    public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

    private PercentDoneEventHandler m_percentDoneHandlers;

    public event PercentDoneEventHandler OnPercentDone {
      [MethodImplAttribute(MethodImplOptions.Synchronized)]add {m_percentDoneHandlers = (PercentDoneEventHandler)Delegate.Combine(m_percentDoneHandlers, value);GC.KeepAlive(this);}
      [MethodImplAttribute(MethodImplOptions.Synchronized)]remove {m_percentDoneHandlers = (PercentDoneEventHandler)Delegate.Remove(m_percentDoneHandlers, value);GC.KeepAlive(this);}
    }

    [SpecialName]
    protected void raise_OnPercentDone(object sender, PercentDoneEventArgs args) {
      PercentDoneEventHandler handler = m_percentDoneHandlers;
      if (handler != null) {handler(sender,args);
      }
    }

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

    public void FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
      TaskCompletedEventHandler handler = m_taskCompletedHandlers;
      if (handler != null) {
        handler(sender,args);
      }
    }
    #endregion

    /// <summary>
    /// The level is passed through unchanged. Any range check is left to the native side. Without a
    /// native object the getter returns 0 and the setter does nothing.
    /// </summary>
    public unsafe int DeflateLevel {
      get {
        if (m_impl == null) {return 0;}
        int result = NativeLib.GetDeflateLevel(m_impl);
        GC.KeepAlive(this);
        return (int)result;
      }
      set {
        if (m_impl != null) {NativeLib.SetDeflateLevel(m_impl,(int)value);GC.KeepAlive(this);}
      }
    }

    /// <summary>
    /// FirstChunk and LastChunk mark where a chunk sits in a streamed sequence. A single-chunk
    /// stream would set both to true. U1 keeps the marshaled bool one byte wide.
    /// </summary>
    public unsafe bool FirstChunk {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        if (m_impl == null) {return false;}
        bool result = NativeLib.GetFirstChunk(m_impl);
        GC.KeepAlive(this);
        return result;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set {
        if (m_impl != null) {NativeLib.SetFirstChunk(m_impl,value);GC.KeepAlive(this);}
      }
    }

    /// <summary>
    /// When m_impl is null this reads as false, the same as a middle chunk.
    /// </summary>
    public unsafe bool LastChunk {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        if (m_impl == null) {return false;}
        bool result = NativeLib.GetLastChunk(m_impl);
        GC.KeepAlive(this);
        return result;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set {
        if (m_impl != null) {NativeLib.SetLastChunk(m_impl,value);GC.KeepAlive(this);}
      }
    }

    /// <summary>
    /// The same split as CodeSign.Dispose: true releases explicitly through DisposeImpl, false is
    /// the finalizer path through FinalizeImpl.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        DisposeImpl();
      } else {
        FinalizeImpl();
      }
    }

    /// <summary>
    /// SuppressFinalize must follow the explicit release, so the finalizer path does not release
    /// the native object a second time.
    /// </summary>
    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}

namespace Chilkat {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// C# wrapper class for UnixCompress
  /// </summary>
  public partial class UnixCompress : System.IDisposable
  {
    // Private class variables (per instance of this object):
    private object m_lockImpl;
    // A pointer to the implementation object which FFIs to Chilkat shared library.
    private unsafe ClsUnixCompress* m_impl;

    /// <summary>
    /// THIS CONSTRUCTOR SHOULD NEVER BE CALLED FROM .NET
    /// </summary>
    /// <param name="impl">Unmanaged pointer to implementation of ClsUnixCompress.</param>
    public unsafe UnixCompress(void* impl)
    {
      // The pointer is adopted, not created: AddRef below gives this wrapper its own reference, so
      // the caller keeps and must still release the reference it passed in.
      m_impl = (ClsUnixCompress*)impl;
      m_lockImpl = new object();
      ClsUnixCompress* localImpl = m_impl;
      // A null pointer is stored as is; every property then returns its default (false or 0) and
      // setters do nothing.
      if (localImpl != null) NativeMethods.AddRef(((RefCountedObject*)localImpl));
      // Records the type tag of the most recently built wrapper in shared static state; the value
      // must match what the native side expects for this class.
      NativeMethods.LastObjectType = 864;
      // Keeps this object reachable until construction finishes, so a finalizer cannot run while
      // the native pointer is only half set up.
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Instantiates a new instance of the UnixCompress object.
    /// </summary>
    public unsafe UnixCompress()
    {
      m_lockImpl = new object();
      // If native creation fails the pointer is null, and the object still constructs; callers see
      // defaults rather than an exception.
      ClsUnixCompress* localImpl = NativeMethods.CreateUnixCompress();
      m_impl = localImpl;
      // The wrapper holds one reference from here on; LoadTaskCaller and disposal must give
      // exactly that one back.
      if (localImpl != null) NativeMethods.AddRef(((RefCountedObject*)localImpl));
      NativeMethods.LastObjectType = 864;
      GC.KeepAlive(this);
    }

    /// <summary>
    /// THIS METHOD SHOULD NEVER BE CALLED FROM .NET
    /// </summary>
    /// <returns>Unmanaged ClsUnixCompress object.</returns>
    public unsafe void* getImpl()
    {
      // Returns the raw pointer without adding a reference; the caller must not release it and
      // must keep this wrapper alive while using it.
      return ((void*)m_impl);
    }

    /// <summary>
    /// This property is only for internal use when integrating Chilkat into an
    /// environment.
    /// </summary>
    public bool EnableEvents {
      // U1 marshals the bool as a single byte for native callers.
      [return: MarshalAs(UnmanagedType.U1)]
      get { return true; }
      [param: MarshalAs(UnmanagedType.U1)]
      set {
        // Do nothing...
      }
    }

    /// <summary>
    /// The handler prototype for the OnAbortCheck event.
    /// </summary>
    public delegate void AbortCheckEventHandler(object sender,AbortCheckEventArgs args);

    public event AbortCheckEventHandler OnAbortCheck ;

    // The event invokation method
    protected void raise_OnAbortCheck(object value0,AbortCheckEventArgs value1) {
      // Copying the delegate to a local first means a handler removed on another thread between
      // the null check and the call cannot cause a null invocation.
      AbortCheckEventHandler handler = OnAbortCheck;
      if (handler != null) handler(value0,value1);
    }

    /// <summary>
    /// Public so the native side can raise events through the wrapper; it raises the same event as
    /// the protected method.
    /// </summary>
    public void FireAbortCheck(object sender,AbortCheckEventArgs args) {
      AbortCheckEventHandler handler = OnAbortCheck;
      if (handler != null) {
        handler(sender,args);
      }
    }

    /// <summary>
    /// The handler prototype for the OnPercentDone event.
    /// </summary>
    public delegate void PercentDoneEventHandler(object sender,PercentDoneEventArgs args);

    public event PercentDoneEventHandler OnPercentDone ;

    // The event invokation method
    protected void raise_OnPercentDone(object value0,PercentDoneEventArgs value1) {
      PercentDoneEventHandler handler = OnPercentDone;
      if (handler != null) handler(value0,value1);
    }

    public void FirePercentDone(object sender,PercentDoneEventArgs args) {
      PercentDoneEventHandler handler = OnPercentDone;
      if (handler != null) {
        handler(sender,args);
      }
    }

    /// <summary>
    /// The handler prototype for the OnProgressInfo event.
    /// </summary>
    public delegate void ProgressInfoEventHandler(object sender,ProgressInfoEventArgs args);

    public event ProgressInfoEventHandler OnProgressInfo ;

    // The event invokation method
    protected void raise_OnProgressInfo(object value0,ProgressInfoEventArgs value1) {
      ProgressInfoEventHandler handler = OnProgressInfo;
      if (handler != null) handler(value0,value1);
    }

    public void FireProgressInfo(object sender,ProgressInfoEventArgs args) {
      ProgressInfoEventHandler handler = OnProgressInfo;
      if (handler != null) {
        handler(sender,args);
      }
    }

    /// <summary>
    /// The handler prototype for the OnTextData event.
    /// </summary>
    public delegate void TextDataEventHandler(object sender,TextDataEventArgs args);

    public event TextDataEventHandler OnTextData ;

    // The event invokation method
    protected void raise_OnTextData(object value0,TextDataEventArgs value1) {
      TextDataEventHandler handler = OnTextData;
      if (handler != null) handler(value0,value1);
    }

    public void FireTextData(object sender,TextDataEventArgs args) {
      TextDataEventHandler handler = OnTextData;
      if (handler != null) {
        handler(sender,args);
      }
    }

    /// <summary>
    /// The handler prototype for the OnBinaryData event.
    /// </summary>
    public delegate void BinaryDataEventHandler(object sender,BinaryDataEventArgs args);

    public event BinaryDataEventHandler OnBinaryData ;

    // The event invokation method
    protected void raise_OnBinaryData(object value0,BinaryDataEventArgs value1) {
      BinaryDataEventHandler handler = OnBinaryData;
      if (handler != null) handler(value0,value1);
    }

    public void FireBinaryData(object sender,BinaryDataEventArgs args) {
      BinaryDataEventHandler handler = OnBinaryData;
      if (handler != null) {
        handler(sender,args);
      }
    }

    /// <summary>
    /// The handler prototype for the OnTaskCompleted event.
    /// </summary>
    public delegate void TaskCompletedEventHandler(object sender,TaskCompletedEventArgs args);

    public event TaskCompletedEventHandler OnTaskCompleted ;

    // The event invokation method
    protected void raise_OnTaskCompleted(object value0,TaskCompletedEventArgs value1) {
      TaskCompletedEventHandler handler = OnTaskCompleted;
      if (handler != null) handler(value0,value1);
    }

    public void FireTaskCompleted(object sender,TaskCompletedEventArgs args) {
      TaskCompletedEventHandler handler = OnTaskCompleted;
      if (handler != null) {
        handler(sender,args);
      }
    }

    /// <summary>
    /// If true, then any method that was called asynchronously (i.e. in the background)
    /// will be aborted as soon as possible.
    /// </summary>
    public unsafe bool AbortCurrent {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        // Reading m_impl into a local once guards against it changing between the null check and
        // the native call.
        ClsUnixCompress* impl = m_impl;
        if (impl == null) return false;
        bool retVal = NativeMethods.GetAbortCurrent(((ClsBase*)impl));
        // Keeps the wrapper alive until the native call returns, so a finalizer cannot free the
        // native object mid-call.
        GC.KeepAlive(this);
        return retVal;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set {
        ClsUnixCompress* impl = m_impl;
        if (impl != null) {
          NativeMethods.SetAbortCurrent(((ClsBase*)impl),value);
        // Only reached when the pointer is non-null; with a null pointer the assignment is
        // silently dropped.
        GC.KeepAlive(this);
        }
      }
    }

    /// <summary>
    /// The approximate time (in milliseconds) between heartbeat events (i.e. OnProgressInfo
    /// event callbacks).
    /// </summary>
    public unsafe int HeartbeatMs {
      get {
        ClsUnixCompress* impl = m_impl;
        // With no native object the interval reads as 0.
        if (impl == null) return 0;
        int retVal = NativeMethods.GetHeartbeatMs(((ClsBase*)impl));
        GC.KeepAlive(this);
        return retVal;
      }
      set {
        ClsUnixCompress* impl = m_impl;
        if (impl != null) {
          NativeMethods.SetHeartbeatMs(((ClsBase*)impl),value);
        GC.KeepAlive(this);
        }
      }
    }

    /// <summary>
    /// Indicates the success or failure of the last synchronously called method.
    /// </summary>
    public unsafe bool LastMethodSuccess {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        ClsUnixCompress* impl = m_impl;
        if (impl == null) return false;
        bool retVal = NativeMethods.GetLastMethodSuccess(((ClsBase*)impl));
        GC.KeepAlive(this);
        return retVal;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set {
        ClsUnixCompress* impl = m_impl;
        if (impl != null) {
          NativeMethods.SetLastMethodSuccess(((ClsBase*)impl),value);
        GC.KeepAlive(this);
        }
      }
    }

    ////////////////////////////////////////////
    ///  Methods


    /// <summary>
    /// Makes this object use the implementation object that called the async method of the given task.
    /// </summary>
    /// <param name="task">An async Task returned from an Async method of a UnixCompress object.</param>

    /// <returns>true for success, false for failure.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool LoadTaskCaller(Task task)
    {
      if (task == null) {
        return false;
      }
      ClsTask* impl1 = ((ClsTask*)(task.getImpl()));
      if (impl1 == null) {
        GC.KeepAlive(this);
        return false;
      }
      // The second argument selects the caller type expected for this class; a null result means
      // the task was not started by a matching object.
      ClsUnixCompress* impl2 = ((ClsUnixCompress*)(NativeMethods.GetTaskCaller(impl1,(uint)32)));
      if (impl2 == null) {
        GC.KeepAlive(this);
        return false;
      }
      // Decrement the ref-count of the inner-object we're FFI-ing to.
      ClsUnixCompress* deadObj = m_impl;
      // The old reference is released before the new one is taken; when the task's caller is the
      // same object, its count drops to one less and rises straight back.
      if (deadObj != null) NativeMethods.DecRef(((RefCountedObject*)deadObj));
      NativeMethods.AddRef(((RefCountedObject*)impl2));
      // From here the wrapper refers to the task's caller object, so settings and results read
      // afterwards come from it, not from the previous native object.
      m_impl = impl2;
      return true;
    }

    // Dispose pattern:
    // http://msdn.microsoft.com/en-us/library/b1yfkh5e(v=vs.71).aspx
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
      // Explicit disposal releases the native reference; the finalizer path calls a separate
      // finalize routine, since other managed objects may already be gone then.
      if (bDisposing)
        ReleaseImpl();
      else {
        FinalizeImpl();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // Once released, the finalizer must not run again and release the same reference a second
      // time.
      System.GC.SuppressFinalize(this);
    GC.KeepAlive(this);
    }

	}

}

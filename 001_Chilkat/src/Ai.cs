/*
 * Wraps a native object reached through a ClsAi pointer. One pointer, m_impl, is set in a
 * constructor and then read by each native-backed property. Each such property copies the pointer
 * to a local and returns false or 0 (or drops the assignment) when it is null; otherwise it
 * forwards to a Module1 function and follows the call with GC.KeepAlive(this). Six event kinds are
 * kept as multicast delegate fields that subscribers join and leave through synchronized
 * accessors, and the raise_ and Fire methods invoke whatever list is current. Dispose routes to
 * ReleaseManaged or ReleaseUnmanaged depending on its flag.
 */
namespace Chilkat {
  public partial class Ai : System.IDisposable {
    /// <summary>
    /// Created in each constructor; the event accessors do not use it, because
    /// MethodImplOptions.Synchronized locks on this instead.
    /// </summary>
    private object m_lockImpl;
    /// <summary>
    /// A null value means there is no native object: every getter below then returns false or 0 and
    /// every setter does nothing.
    /// </summary>
    private unsafe ClsAi* m_impl;
    /// <summary>
    /// Each event field holds the whole multicast list and is null while nothing is subscribed.
    /// Delegate.Combine and Delegate.Remove build a new delegate instead of changing the old one,
    /// which is why the raise methods can read the field without a lock.
    /// </summary>
    private AbortCheckEventHandler m_onAbortCheck;
    private PercentDoneEventHandler m_onPercentDone;
    private ProgressInfoEventHandler m_onProgressInfo;
    private TextDataEventHandler m_onTextData;
    private BinaryDataEventHandler m_onBinaryData;
    private TaskCompletedEventHandler m_onTaskCompleted;

    /// <summary>
    /// Adopts an existing native object passed as an untyped pointer; the cast to ClsAi* is
    /// unchecked, so impl must point at that type or be null. A non-null pointer goes to
    /// Module1.auf, the same call the parameterless constructor makes.
    /// </summary>
    public	unsafe Ai(void* impl) {
      m_impl = (ClsAi*)impl;
      m_lockImpl = new object();
      if (m_impl != null) {
        Module1.auf((RefCountedObject*)m_impl);
      }
      Module1.ta = 864;
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Gets its native object from Module1.aug; if that returns null the wrapper is still built but
    /// stays empty, and its properties then report false or 0.
    /// </summary>
    public	unsafe Ai() {
      m_lockImpl = new object();
      m_impl = Module1.aug();
      if (m_impl != null) {
        Module1.auf((RefCountedObject*)m_impl);
      }
      Module1.ta = 864;
      System.GC.KeepAlive(this);
    }

  /// <summary>
  /// Returns m_impl as stored, with no Module1 call, so the pointer's lifetime stays tied to this
  /// wrapper rather than to the caller.
  /// </summary>
  public unsafe void* getImpl()
    {
    return m_impl;
    }

    /// <summary>
    /// The getter returns true whatever was assigned and the setter stores nothing, so event
    /// delivery cannot be switched off through this property.
    /// </summary>
    public bool	EnableEvents { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return true; } [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { } }

  /// <summary>
  /// Synchronized makes add and remove lock on this instance, so two subscribers added at once
  /// cannot both read the old list and lose an update; Combine with a null field simply returns
  /// value.
  /// </summary>
  public event AbortCheckEventHandler OnAbortCheck {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        m_onAbortCheck = (AbortCheckEventHandler)System.Delegate.Combine(m_onAbortCheck, value);
        System.GC.KeepAlive(this);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Remove drops the last matching occurrence of value; when it was the only handler the
        // field returns to null, and removing a handler that was never added leaves the list
        // unchanged.
        m_onAbortCheck = (AbortCheckEventHandler)System.Delegate.Remove(m_onAbortCheck, value);
        System.GC.KeepAlive(this);
      }
    }
    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
    {
      // The field is read once into eh, so a handler removed on another thread between the null
      // test and the call cannot leave a null to invoke, though the snapshot may still call a
      // handler that was just removed.
      AbortCheckEventHandler eh = m_onAbortCheck;
      if (eh != null)
        eh(value0, value1);

    }

    /// <summary>
    /// Public counterpart of raise_OnAbortCheck; if a handler throws, the exception reaches the
    /// caller and later handlers in the list are skipped.
    /// </summary>
    public void	FireAbortCheck(object sender, AbortCheckEventArgs args) {
      AbortCheckEventHandler eh = m_onAbortCheck;
      if (eh != null)
        eh(sender, args);
    }

  /// <summary>
  /// Subscribing the same handler twice adds it twice, so it runs twice per raise until it has been
  /// removed twice.
  /// </summary>
  public event PercentDoneEventHandler OnPercentDone {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        m_onPercentDone = (PercentDoneEventHandler)System.Delegate.Combine(m_onPercentDone, value);
        System.GC.KeepAlive(this);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        m_onPercentDone = (PercentDoneEventHandler)System.Delegate.Remove(m_onPercentDone, value);
        System.GC.KeepAlive(this);
      }
    }
    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
    {
      PercentDoneEventHandler eh = m_onPercentDone;
      if (eh != null)
        eh(value0, value1);

    }

    public void	FirePercentDone(object sender, PercentDoneEventArgs args) {
      PercentDoneEventHandler eh = m_onPercentDone;
      if (eh != null)
        eh(sender, args);
    }

  public event ProgressInfoEventHandler OnProgressInfo {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        m_onProgressInfo = (ProgressInfoEventHandler)System.Delegate.Combine(m_onProgressInfo, value);
        System.GC.KeepAlive(this);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        m_onProgressInfo = (ProgressInfoEventHandler)System.Delegate.Remove(m_onProgressInfo, value);
        System.GC.KeepAlive(this);
      }
    }
    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
    {
      ProgressInfoEventHandler eh = m_onProgressInfo;
      if (eh != null)
        eh(value0, value1);

    }

    public void	FireProgressInfo(object sender, ProgressInfoEventArgs args) {
      ProgressInfoEventHandler eh = m_onProgressInfo;
      if (eh != null)
        eh(sender, args);
    }

  /// <summary>
  /// Handlers run in subscription order on whichever thread calls the raise or Fire method; nothing
  /// here moves them to another thread.
  /// </summary>
  public event TextDataEventHandler OnTextData {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        m_onTextData = (TextDataEventHandler)System.Delegate.Combine(m_onTextData, value);
        System.GC.KeepAlive(this);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        m_onTextData = (TextDataEventHandler)System.Delegate.Remove(m_onTextData, value);
        System.GC.KeepAlive(this);
      }
    }
    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_OnTextData(object value0, TextDataEventArgs value1)
    {
      TextDataEventHandler eh = m_onTextData;
      if (eh != null)
        eh(value0, value1);

    }

    /// <summary>
    /// Lets code outside the class raise OnTextData on this wrapper with any sender it chooses,
    /// null included.
    /// </summary>
    public void	FireTextData(object sender, TextDataEventArgs args) {
      TextDataEventHandler eh = m_onTextData;
      if (eh != null)
        eh(sender, args);
    }

  public event BinaryDataEventHandler OnBinaryData {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        m_onBinaryData = (BinaryDataEventHandler)System.Delegate.Combine(m_onBinaryData, value);
        System.GC.KeepAlive(this);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        m_onBinaryData = (BinaryDataEventHandler)System.Delegate.Remove(m_onBinaryData, value);
        System.GC.KeepAlive(this);
      }
    }
    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1)
    {
      BinaryDataEventHandler eh = m_onBinaryData;
      if (eh != null)
        eh(value0, value1);

    }

    public void	FireBinaryData(object sender, BinaryDataEventArgs args) {
      BinaryDataEventHandler eh = m_onBinaryData;
      if (eh != null)
        eh(sender, args);
    }

  public event TaskCompletedEventHandler OnTaskCompleted {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        m_onTaskCompleted = (TaskCompletedEventHandler)System.Delegate.Combine(m_onTaskCompleted, value);
        System.GC.KeepAlive(this);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        m_onTaskCompleted = (TaskCompletedEventHandler)System.Delegate.Remove(m_onTaskCompleted, value);
        System.GC.KeepAlive(this);
      }
    }
    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
    {
      TaskCompletedEventHandler eh = m_onTaskCompleted;
      if (eh != null)
        eh(value0, value1);

    }

    public void	FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
      TaskCompletedEventHandler eh = m_onTaskCompleted;
      if (eh != null)
        eh(sender, args);
    }

    public unsafe bool	EnableSecrets { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get {
                ClsAi* stack_this_impl = m_impl;
                // A null pointer reads as false instead of throwing, so false alone does not show
                // whether a native object exists.
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.atv((ClsBase*)stack_this_impl);
    // KeepAlive keeps the wrapper reachable until Module1.atv has returned; without it the object
    // could become unreachable as soon as m_impl had been copied into the local.
    System.GC.KeepAlive(this);

    return retObj;
        }
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set {
            ClsAi* stack_this_impl = m_impl;
            // Assignments made while there is no native object are dropped without an error, and a
            // later read returns false.
            if (stack_this_impl != null) {

	Module1.atu((ClsBase*)stack_this_impl, value);
            System.GC.KeepAlive(this);
            }
        }
    }

    public unsafe bool	FullTranscript { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get {
                ClsAi* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.att(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set {
            ClsAi* stack_this_impl = m_impl;
            if (stack_this_impl != null) {

	Module1.ats(stack_this_impl, value);
            System.GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Read-only: the value comes only from the native object through Module1.atr.
    /// </summary>
    public unsafe bool	HasFunctionCalls { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get {
                ClsAi* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.atr(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
    }

    /// <summary>
    /// Uses Module1.atq and atp through a ClsBase* cast, the same pair Task.HeartbeatMs calls, so
    /// both wrapper types read and write this value through one shared accessor.
    /// </summary>
    public unsafe int	HeartbeatMs { get {
                ClsAi* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return 0; }
	int retObj = Module1.atq((ClsBase*)stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
        set {
            ClsAi* stack_this_impl = m_impl;
            if (stack_this_impl != null) {

	Module1.atp((ClsBase*)stack_this_impl, value);
            System.GC.KeepAlive(this);
            }
        }
    }

    public unsafe bool	HostedConvo { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get {
                ClsAi* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.ato(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set {
            ClsAi* stack_this_impl = m_impl;
            if (stack_this_impl != null) {

	Module1.atn(stack_this_impl, value);
            System.GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// The value reaches Module1.atl unchanged; no range check happens on this side, so zero or
    /// negative values are passed on as given.
    /// </summary>
    public unsafe int	IdleTimeoutMs { get {
                ClsAi* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return 0; }
	int retObj = Module1.atm(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
        set {
            ClsAi* stack_this_impl = m_impl;
            if (stack_this_impl != null) {

	Module1.atl(stack_this_impl, value);
            System.GC.KeepAlive(this);
            }
        }
    }

    public unsafe int	JsToolTimeout { get {
                ClsAi* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return 0; }
	int retObj = Module1.atk(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
        set {
            ClsAi* stack_this_impl = m_impl;
            if (stack_this_impl != null) {

	Module1.atj(stack_this_impl, value);
            System.GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Shares Module1.atf and ate with Task.LastMethodSuccess through the ClsBase* cast, and unlike
    /// most status values here it can also be assigned.
    /// </summary>
    public unsafe bool	LastMethodSuccess { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get {
                ClsAi* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.atf((ClsBase*)stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set {
            ClsAi* stack_this_impl = m_impl;
            if (stack_this_impl != null) {

	Module1.ate((ClsBase*)stack_this_impl, value);
            System.GC.KeepAlive(this);
            }
        }
    }

    public unsafe bool	LastResponseRefused { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get {
                ClsAi* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.atd(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
    }

    /// <summary>
    /// Returns 0 when there is no native object, so a 0 here can mean either that case or a zero
    /// from Module1.asx.
    /// </summary>
    public unsafe int	ResponseStatusCode { get {
                ClsAi* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return 0; }
	int retObj = Module1.asx(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
    }

    public unsafe bool	Streaming { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get {
                ClsAi* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.asu(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set {
            ClsAi* stack_this_impl = m_impl;
            if (stack_this_impl != null) {

	Module1.ast(stack_this_impl, value);
            System.GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Dispose() passes true and so takes ReleaseManaged; a call with false goes directly to
    /// ReleaseUnmanaged.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing) {
      if (disposing) {
        ReleaseManaged();
      } else {
        ReleaseUnmanaged();
      }
    }

    /// <summary>
    /// SuppressFinalize after the release tells the runtime not to run a finalizer for this object.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// These delegate types are nested in Ai, so Ai.AbortCheckEventHandler and
    /// Task.AbortCheckEventHandler are distinct types despite identical signatures; one method can
    /// subscribe to both classes, but a delegate instance built for one cannot be added to the
    /// other's event.
    /// </summary>
    public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
    public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
    public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
    public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
    public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
    public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
  }
}

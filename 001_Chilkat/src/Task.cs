/*
 * Wraps a native object reached through a ClsTask pointer, with the same layout as Ai. Each
 * property copies m_impl, answers false or 0 when it is null, and otherwise calls a Module1
 * function, and GC.KeepAlive keeps the wrapper reachable through that call. Run and Cancel forward
 * to Module1.Task_run and Task_cancel; Finished, Live, Inert, PercentDone, StatusInt and
 * TaskSuccess are read-only views of native state. Both release paths end in ReleaseUnmanaged, and
 * the public Dispose holds m_lockImpl around that step.
 */
namespace Chilkat {
  public partial class Task : System.IDisposable {
    /// <summary>
    /// Serializes the public release path: ReleaseManaged holds it across ReleaseUnmanaged, so two
    /// threads disposing together take turns and only the first finds a non-null pointer.
    /// </summary>
    private object m_lockImpl;
    /// <summary>
    /// Set in a constructor and cleared by ReleaseUnmanaged; from then on every member treats the
    /// wrapper as empty.
    /// </summary>
    private unsafe ClsTask* m_impl;
    /// <summary>
    /// Same multicast-list fields as in Ai, typed by this class's own nested delegates.
    /// </summary>
    private AbortCheckEventHandler m_onAbortCheck;
    private PercentDoneEventHandler m_onPercentDone;
    private ProgressInfoEventHandler m_onProgressInfo;
    private TextDataEventHandler m_onTextData;
    private BinaryDataEventHandler m_onBinaryData;
    private TaskCompletedEventHandler m_onTaskCompleted;

    /// <summary>
    /// Adopts an existing native object. Module1.auf is called on a non-null pointer here and
    /// CkObject_release in ReleaseUnmanaged, so a disposed wrapper has made one call of each on it.
    /// </summary>
    public	unsafe Task(void* impl) {
      m_impl = (ClsTask*)impl;
      m_lockImpl = new object();
      if (m_impl != null) {
        Module1.auf((RefCountedObject*)m_impl);
      }
      Module1.ta = 864;
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Builds its own native object through Module1.asp; a null result gives an empty wrapper on
    /// which Run and Cancel return false.
    /// </summary>
    public	unsafe Task() {
      m_lockImpl = new object();
      m_impl = Module1.asp();
      if (m_impl != null) {
        Module1.auf((RefCountedObject*)m_impl);
      }
      Module1.ta = 864;
      System.GC.KeepAlive(this);
    }

  /// <summary>
  /// Copies of this pointer taken earlier keep the old address even after ReleaseUnmanaged has
  /// passed it to CkObject_release and nulled the field.
  /// </summary>
  public unsafe void* getImpl()
    {
    return m_impl;
    }

    /// <summary>
    /// As in Ai, the getter returns true and the setter discards its value.
    /// </summary>
    public bool	EnableEvents { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get { return true; } [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set { } }

  /// <summary>
  /// Adding the same handler twice puts it in the list twice, so it then runs twice for each raise.
  /// </summary>
  public event AbortCheckEventHandler OnAbortCheck {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        m_onAbortCheck = (AbortCheckEventHandler)System.Delegate.Combine(m_onAbortCheck, value);
        System.GC.KeepAlive(this);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        m_onAbortCheck = (AbortCheckEventHandler)System.Delegate.Remove(m_onAbortCheck, value);
        System.GC.KeepAlive(this);
      }
    }
    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
    {
      // Reading into eh first means the null test and the call see the same list, even if another
      // thread unsubscribes in between.
      AbortCheckEventHandler eh = m_onAbortCheck;
      if (eh != null)
        eh(value0, value1);

    }

    /// <summary>
    /// Any code holding the wrapper can raise this event with its own sender and args; handlers run
    /// synchronously on the caller's thread.
    /// </summary>
    public void	FireAbortCheck(object sender, AbortCheckEventArgs args) {
      AbortCheckEventHandler eh = m_onAbortCheck;
      if (eh != null)
        eh(sender, args);
    }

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

    /// <summary>
    /// With no subscribers this returns without doing anything; a throwing handler stops the rest
    /// of the list and the exception reaches the caller.
    /// </summary>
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

    /// <summary>
    /// Same snapshot-then-invoke steps as the other Fire methods; the sender is forwarded exactly
    /// as given.
    /// </summary>
    public void	FireProgressInfo(object sender, ProgressInfoEventArgs args) {
      ProgressInfoEventHandler eh = m_onProgressInfo;
      if (eh != null)
        eh(sender, args);
    }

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
    /// Lets outside code push a TextData event through this wrapper's subscriber list without
    /// involving the native object.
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

    /// <summary>
    /// Does nothing when m_onBinaryData is null; otherwise every subscribed handler receives the
    /// same args instance.
    /// </summary>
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

    /// <summary>
    /// A handler that changes args is seen by the handlers after it, since one instance is passed
    /// down the whole list.
    /// </summary>
    public void	FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
      TaskCompletedEventHandler eh = m_onTaskCompleted;
      if (eh != null)
        eh(sender, args);
    }

    /// <summary>
    /// Read-only; false also comes back on an empty wrapper, so it cannot tell a missing native
    /// object from an unfinished one.
    /// </summary>
    public unsafe bool	Finished { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get {
                ClsTask* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.hnl(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
    }

    /// <summary>
    /// The same Module1.atq and atp pair, through ClsBase*, that Ai.HeartbeatMs uses.
    /// </summary>
    public unsafe int	HeartbeatMs { get {
                ClsTask* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return 0; }
	int retObj = Module1.atq((ClsBase*)stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
        set {
            ClsTask* stack_this_impl = m_impl;
            if (stack_this_impl != null) {

	Module1.atp((ClsBase*)stack_this_impl, value);
            System.GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Read-only view from Module1.hnk; like Live and Finished it reads false on an empty wrapper.
    /// </summary>
    public unsafe bool	Inert { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get {
                ClsTask* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.hnk(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
    }

    /// <summary>
    /// One of three properties here whose setter reaches native code; the value goes to Module1.hni
    /// unchanged, and an assignment on an empty wrapper is lost.
    /// </summary>
    public unsafe bool	KeepProgressLog { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get {
                ClsTask* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.hnj(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set {
            ClsTask* stack_this_impl = m_impl;
            if (stack_this_impl != null) {

	Module1.hni(stack_this_impl, value);
            System.GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Shares Module1.atf and ate with Ai.LastMethodSuccess through the ClsBase* cast.
    /// </summary>
    public unsafe bool	LastMethodSuccess { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get {
                ClsTask* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.atf((ClsBase*)stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set {
            ClsTask* stack_this_impl = m_impl;
            if (stack_this_impl != null) {

	Module1.ate((ClsBase*)stack_this_impl, value);
            System.GC.KeepAlive(this);
            }
        }
    }

    public unsafe bool	Live { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get {
                ClsTask* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.hnh(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
    }

    /// <summary>
    /// Returns 0 on an empty wrapper, the same value as a zero reading from Module1.hng.
    /// </summary>
    public unsafe int	PercentDone { get {
                ClsTask* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return 0; }
	int retObj = Module1.hng(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
    }

    public unsafe int	ProgressLogSize { get {
                ClsTask* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return 0; }
	int retObj = Module1.hnf(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
    }

    /// <summary>
    /// An int code from Module1.hnb passed through unchanged; 0 when m_impl is null.
    /// </summary>
    public unsafe int	StatusInt { get {
                ClsTask* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return 0; }
	int retObj = Module1.hnb(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
    }

    /// <summary>
    /// Read-only; returns 0 when m_impl is null, so a 0 here does not by itself identify a task.
    /// </summary>
    public unsafe int	TaskId { get {
                ClsTask* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return 0; }
	int retObj = Module1.hna(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
    }

    public unsafe bool	TaskSuccess { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get {
                ClsTask* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.hmz(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
    }

    /// <summary>
    /// Starts the task's work on a background thread; false when it was already started.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool	Run() {
                ClsTask* stack_this_impl = m_impl;
                // With no native object there is nothing to start and the method returns false,
                // the same value the summary gives for a task already started, so false alone does
                // not say which case occurred.
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.Task_run(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
    }

    /// <summary>
    /// Asks a running task to stop; false when it is not running.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool	Cancel() {
                ClsTask* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.Task_cancel(stack_this_impl);
    // KeepAlive after Task_cancel keeps the wrapper reachable until the native call returns, even
    // if the caller drops its last reference right after calling.
    System.GC.KeepAlive(this);

    return retObj;
    }

    // Both paths give back the constructor's reference once; m_impl is cleared first.
    private unsafe void ReleaseManaged() {
      lock (m_lockImpl) {
        ReleaseUnmanaged();
      }
    }

    /// <summary>
    /// Because the field is already null when CkObject_release runs, later property reads return
    /// false or 0 and Run and Cancel return false instead of reaching the released pointer; a
    /// repeated call finds null and makes no native call.
    /// </summary>
    private unsafe void ReleaseUnmanaged() {
      ClsTask* stack_this_impl = m_impl;
      m_impl = null;
      if (stack_this_impl != null) {
        Module1.CkObject_release((RefCountedObject*)stack_this_impl);
      }
    }

    /// <summary>
    /// true takes m_lockImpl through ReleaseManaged; false skips the lock and calls
    /// ReleaseUnmanaged directly.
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
    /// SuppressFinalize after the release tells the runtime not to finalize this object; a second
    /// Dispose finds m_impl null and makes no native call.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Nested in Task, so they are distinct from Ai's delegates of the same names; one method can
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

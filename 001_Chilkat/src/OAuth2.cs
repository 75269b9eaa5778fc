/*
 * Wraps one native OAuth2 object in a managed class. The constructor creates the object and takes
 * one reference. Every property and method then follows the same steps: copy m_impl into a local,
 * return null, false or 0 when it is null, otherwise forward to a Module1 function, and end with
 * GC.KeepAlive. String values pass through getString and putString. A browser login sets the
 * endpoint, client and port properties, calls StartAuth, then polls AuthFlowState or runs the task
 * from MonitorAsync, and finally reads AccessToken. Dispose gives the native reference back
 * exactly once.
 */
namespace Chilkat {
  /// <summary>
  /// OAuth2 authorization code flow (with PKCE when CodeChallenge is set) through a listener on
  /// localhost:ListenPort that receives the browser's redirect, and the refresh-token grant.
  /// </summary>
  public partial class OAuth2 : System.IDisposable {
    /// <summary>
    /// Only ReleaseManaged takes this lock. The property and method wrappers never lock; they copy
    /// m_impl into a local before use.
    /// </summary>
    private object m_lockImpl;
    /// <summary>
    /// This is null when creation failed or after Dispose. Every member checks it before any native
    /// call, so a disposed wrapper returns null, false or 0 instead of throwing.
    /// </summary>
    private unsafe ClsOAuth2* m_impl;
    /// <summary>
    /// This is the combined handler list. The add and remove accessors are Synchronized, and
    /// raise_OnTaskCompleted reads the field once into a local, so an unsubscribe between the check
    /// and the call cannot leave it null.
    /// </summary>
    private TaskCompletedEventHandler m_onTaskCompleted;

    /// <summary>
    /// Any Module1 get or put function with this shape can be passed here, which lets getString and
    /// putString serve every string property.
    /// </summary>
    private unsafe delegate void XStringAccessor(ClsOAuth2* impl, XString* x);

    /// <summary>
    /// If the native object cannot be created, m_impl stays null and the wrapper is inert rather
    /// than throwing.
    /// </summary>
    public	unsafe OAuth2() {
      m_lockImpl = new object();
      m_impl = Module1.OAuth2_new();
      if (m_impl != null) {
        // This takes the reference that ReleaseUnmanaged later gives back through
        // CkObject_release. It is skipped for a null pointer, and the release is then skipped too.
        Module1.auf((RefCountedObject*)m_impl);
      }
      Module1.ta = 864;
      // Keeps this object reachable until the line runs. The same call closes every member below,
      // so the finalizer cannot release m_impl while a native call still uses it.
      System.GC.KeepAlive(this);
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
    /// String values cross to the native object as XString handles, made and freed around each call.
    /// </summary>
    private unsafe string getString(XStringAccessor get) {
                // The pointer is copied to a local so that a Dispose which clears m_impl during
                // the call does not change the pointer passed to the accessor.
                ClsOAuth2* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return null; }
	XString* x = Module1.aso();
	get(stack_this_impl, x);
	// The result must be converted to a managed string before XString_delete runs, because retObj
	// is built from x's contents.
	string retObj = CkMarshal.XToString(x);
	Module1.XString_delete(x);
    System.GC.KeepAlive(this);

    return retObj;
    }

    /// <summary>
    /// The value is dropped silently when m_impl is null. A null value is handed to
    /// CkMarshal.StringToX as it is.
    /// </summary>
    private unsafe void putString(XStringAccessor put, string value) {
            ClsOAuth2* stack_this_impl = m_impl;
            if (stack_this_impl != null) {
	XString* x = Module1.aso();
	CkMarshal.StringToX(value, x);
	put(stack_this_impl, x);
	Module1.XString_delete(x);
            System.GC.KeepAlive(this);
            }
    }

    /// <summary>
    /// Each string property is one getString and putString pair bound to its Module1 accessor. For
    /// example, setting ClientId to "abc" wraps "abc" in an XString, passes it to
    /// OAuth2_putClientId and then deletes the XString.
    /// </summary>
    public unsafe string	AccessToken { get { return getString(Module1.OAuth2_getAccessToken); } set { putString(Module1.OAuth2_putAccessToken, value); } }
    public unsafe string	AuthorizationEndpoint { get { return getString(Module1.OAuth2_getAuthorizationEndpoint); } set { putString(Module1.OAuth2_putAuthorizationEndpoint, value); } }
    public unsafe string	ClientId { get { return getString(Module1.OAuth2_getClientId); } set { putString(Module1.OAuth2_putClientId, value); } }
    public unsafe string	ClientSecret { get { return getString(Module1.OAuth2_getClientSecret); } set { putString(Module1.OAuth2_putClientSecret, value); } }
    public unsafe string	RedirectAllowHtml { get { return getString(Module1.OAuth2_getRedirectAllowHtml); } set { putString(Module1.OAuth2_putRedirectAllowHtml, value); } }
    public unsafe string	RefreshToken { get { return getString(Module1.OAuth2_getRefreshToken); } set { putString(Module1.OAuth2_putRefreshToken, value); } }
    public unsafe string	Scope { get { return getString(Module1.OAuth2_getScope); } set { putString(Module1.OAuth2_putScope, value); } }
    public unsafe string	TokenEndpoint { get { return getString(Module1.OAuth2_getTokenEndpoint); } set { putString(Module1.OAuth2_putTokenEndpoint, value); } }
    /// <summary>
    /// Why the flow failed, when AuthFlowState is 5.
    /// </summary>
    public unsafe string	FailureInfo { get { return getString(Module1.OAuth2_getFailureInfo); } }
    /// <summary>
    /// The base-object getter takes a ClsBase pointer, so a lambda casts impl to fit the
    /// XStringAccessor shape. This property has no setter.
    /// </summary>
    public unsafe string	LastErrorText { get { return getString((impl, x) => Module1.CkObject_getLastErrorText((ClsBase*)impl, x)); } }

    /// <summary>
    /// The U1 marshalling matches a one-byte native bool in both directions.
    /// </summary>
    public unsafe bool	CodeChallenge { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get {
                ClsOAuth2* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.OAuth2_getCodeChallenge(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set {
            ClsOAuth2* stack_this_impl = m_impl;
            if (stack_this_impl != null) {

	Module1.OAuth2_putCodeChallenge(stack_this_impl, value);
            System.GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// This returns 0 once the native object is gone, and callers cannot tell that apart from a
    /// port of 0. A set value goes to native code without any check.
    /// </summary>
    public unsafe int	ListenPort { get {
                ClsOAuth2* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return 0; }
	int retObj = Module1.OAuth2_getListenPort(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
        set {
            ClsOAuth2* stack_this_impl = m_impl;
            if (stack_this_impl != null) {

	Module1.OAuth2_putListenPort(stack_this_impl, value);
            System.GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// 0 before StartAuth, 1 waiting for the browser's redirect, 2 waiting for the token reply,
    /// then 3 (success), 4 (access denied) or 5 (failed, see FailureInfo).
    /// </summary>
    public unsafe int	AuthFlowState { get {
                ClsOAuth2* stack_this_impl = m_impl;
                // After Dispose this also reads as 0, the value that means not started.
                if (stack_this_impl == null) { return 0; }
	int retObj = Module1.OAuth2_getAuthFlowState(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
    }

    /// <summary>
    /// The getter reads the success flag through Module1.atf. The setter writes it back through
    /// Module1.ate, and a disposed wrapper ignores the write.
    /// </summary>
    public unsafe bool	LastMethodSuccess { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] get {
                ClsOAuth2* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.atf((ClsBase*)stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
        }
        [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] set {
            ClsOAuth2* stack_this_impl = m_impl;
            if (stack_this_impl != null) {

	Module1.ate((ClsBase*)stack_this_impl, value);
            System.GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Starts listening on ListenPort and returns the URL to open in the user's browser; null on
    /// failure, with LastErrorText.
    /// </summary>
    public unsafe string	StartAuth() {
                ClsOAuth2* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return null; }
	XString* x = Module1.aso();
	// The URL is only read when the native call returns true. On false, the XString is still
	// deleted and null is returned.
	string retObj = Module1.OAuth2_startAuth(stack_this_impl, x) ? CkMarshal.XToString(x) : null;
	Module1.XString_delete(x);
    System.GC.KeepAlive(this);

    return retObj;
    }

    /// <summary>
    /// A task, not yet run, that waits for the flow to end; its end raises OnTaskCompleted.
    /// </summary>
    public unsafe Task	MonitorAsync() {
                ClsOAuth2* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return null; }
	ClsTask* taskImpl = Module1.OAuth2_monitorAsync(stack_this_impl);
	// The result is null either when the wrapper is disposed or when the native side returns no
	// task, so callers must check it before running it.
	if (taskImpl == null) { return null; }
	Task task = new Task(taskImpl);
	// The closure captures this and task, so the event fires with this wrapper as sender and the
	// same Task object the caller got back.
	Module1.Task_whenDone(taskImpl, () => raise_OnTaskCompleted(this, new TaskCompletedEventArgs(task)));
    System.GC.KeepAlive(this);

    return task;
    }

    /// <summary>
    /// Stops listening for the redirect and frees the port.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool	Cancel() {
                ClsOAuth2* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.OAuth2_cancel(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
    }

    /// <summary>
    /// Gets a new AccessToken (and RefreshToken, when the server sends one) with RefreshToken.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public unsafe bool	RefreshAccessToken() {
                ClsOAuth2* stack_this_impl = m_impl;
                if (stack_this_impl == null) { return false; }
	bool retObj = Module1.OAuth2_refreshAccessToken(stack_this_impl);
    System.GC.KeepAlive(this);

    return retObj;
    }

    /// <summary>
    /// This call does not use m_impl, so it still works after Dispose.
    /// </summary>
    public unsafe void	SleepMs(int millisec) {
	Module1.OAuth2_sleepMs(millisec);
    System.GC.KeepAlive(this);
    }

    // Both paths give back the constructor's reference once; m_impl is cleared first.
    private unsafe void ReleaseManaged() {
      // This is the locked path that Dispose(true) takes.
      lock (m_lockImpl) {
        ReleaseUnmanaged();
      }
    }

    private unsafe void ReleaseUnmanaged() {
      ClsOAuth2* stack_this_impl = m_impl;
      // The field is cleared before the release call, so a repeated call finds null and releases
      // nothing.
      m_impl = null;
      if (stack_this_impl != null) {
        Module1.CkObject_release((RefCountedObject*)stack_this_impl);
      }
    }

    /// <summary>
    /// Both branches end in ReleaseUnmanaged. Only the disposing branch takes m_lockImpl.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing) {
      if (disposing) {
        ReleaseManaged();
      } else {
        ReleaseUnmanaged();
      }
    }

    public void Dispose() {
      Dispose(true);
      // Finalization is suppressed after the release, so no finalizer runs the release path again.
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }

    public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
  }
}

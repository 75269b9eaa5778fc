/*
 * Wraps a native object behind a managed class. The class keeps one pointer, m_impl. Every
 * property except EnableEvents copies that pointer and forwards the call to a Module1 routine. If
 * the pointer is null, getters return 0 or false and setters do nothing. Some properties pass the
 * same pointer as _clsTcp* or _clsSocksClient* instead of ClsSFtp*. Six events are stored as
 * private multicast delegates. They are changed under a lock on the instance and invoked through
 * either the protected raise_ methods or the public Fire methods. Teardown goes through
 * Dispose(bool): the public Dispose passes true and the finalizer passes false.
 */
namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

public partial class SFtp : IDisposable
{
	private Object m_lockImpl;

	/// <summary>
	/// This is a raw unmanaged pointer, so the garbage collector does not track the native object
	/// it points to. Members end with GC.KeepAlive(this) to keep the wrapper reachable until each
	/// native call has returned.
	/// </summary>
	private unsafe Chilkat.ClsSFtp* m_impl;

	/// <summary>
	/// Returns the raw pointer as void*, possibly null, without a null check or any reference
	/// change. SFtpDir.LoadTaskResult reads a task's native pointer through getImpl in the same
	/// way.
	/// </summary>
	public unsafe void* getImpl() {
		return m_impl;
	}

	/// <summary>
	/// The getter always reports true and the setter discards its value, so event delivery cannot
	/// be switched off through this property.
	/// </summary>
	public bool EnableEvents { [return: MarshalAs(UnmanagedType.U1)]get {return true;} [param: MarshalAs(UnmanagedType.U1)]set {}}

	// --- OnAbortCheck
	public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

	/// <summary>
	/// Holds the combined invocation list for OnAbortCheck. It is null until the first add, and
	/// becomes null again when Delegate.Remove takes out the last handler.
	/// </summary>
	private SFtp.AbortCheckEventHandler abortCheckHandler;


	public event SFtp.AbortCheckEventHandler OnAbortCheck {
		// Synchronized on an instance accessor locks this object. This keeps concurrent add and
		// remove calls from losing each other's read-modify-write on the delegate field.
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			// Delegate.Combine builds a new delegate instead of changing the old one, so a reader
			// that already copied the field keeps a consistent list. Adding the same handler twice
			// makes it run twice.
			abortCheckHandler = (SFtp.AbortCheckEventHandler)System.Delegate.Combine(abortCheckHandler, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			 // Delegate.Remove takes out the last matching occurrence of value. Removing a handler
			 // that was never added leaves the field unchanged.
			 abortCheckHandler = (SFtp.AbortCheckEventHandler)System.Delegate.Remove(abortCheckHandler, value);
			 GC.KeepAlive(this);
		}
	}

	protected void raise_OnAbortCheck(System.Object value0, AbortCheckEventArgs value1)
	{
		// The field is copied to a local first. A concurrent remove between the null check and the
		// call therefore cannot cause a NullReferenceException, but a handler removed just after
		// the copy may still run once.
		SFtp.AbortCheckEventHandler handler = abortCheckHandler;
		if (handler != null) {
			handler(value0, value1);
		}
	}

	
	/// <summary>
	/// Public counterpart of raise_OnAbortCheck, using the same copy-then-invoke steps, so code
	/// outside the class can deliver the event with a sender of its choice. An exception from a
	/// handler reaches the caller and skips the handlers after it in the list.
	/// </summary>
	public void FireAbortCheck(object sender, AbortCheckEventArgs args) {
		SFtp.AbortCheckEventHandler handler = abortCheckHandler;
		if (handler != null) {
			handler(sender, args);
		}
	}

	// --- OnPercentDone
	public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

	private SFtp.PercentDoneEventHandler percentDoneHandler;


	/// <summary>
	/// Follows the same synchronized Combine and Remove pattern as OnAbortCheck, applied to
	/// percentDoneHandler.
	/// </summary>
	public event SFtp.PercentDoneEventHandler OnPercentDone {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			percentDoneHandler = (SFtp.PercentDoneEventHandler)System.Delegate.Combine(percentDoneHandler, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			 percentDoneHandler = (SFtp.PercentDoneEventHandler)System.Delegate.Remove(percentDoneHandler, value);
			 GC.KeepAlive(this);
		}
	}

	protected void raise_OnPercentDone(System.Object value0, PercentDoneEventArgs value1)
	{
		SFtp.PercentDoneEventHandler handler = percentDoneHandler;
		if (handler != null) {
			handler(value0, value1);
		}
	}

	
	/// <summary>
	/// Same as FireAbortCheck: if no handler is attached, the call does nothing and reports
	/// nothing.
	/// </summary>
	public void FirePercentDone(object sender, PercentDoneEventArgs args) {
		SFtp.PercentDoneEventHandler handler = percentDoneHandler;
		if (handler != null) {
			handler(sender, args);
		}
	}

	// --- OnProgressInfo
	public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

	private SFtp.ProgressInfoEventHandler progressInfoHandler;


	public event SFtp.ProgressInfoEventHandler OnProgressInfo {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			progressInfoHandler = (SFtp.ProgressInfoEventHandler)System.Delegate.Combine(progressInfoHandler, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			 progressInfoHandler = (SFtp.ProgressInfoEventHandler)System.Delegate.Remove(progressInfoHandler, value);
			 GC.KeepAlive(this);
		}
	}

	protected void raise_OnProgressInfo(System.Object value0, ProgressInfoEventArgs value1)
	{
		SFtp.ProgressInfoEventHandler handler = progressInfoHandler;
		if (handler != null) {
			handler(value0, value1);
		}
	}

	
	/// <summary>
	/// Invokes handlers in the order they were added, synchronously on the calling thread.
	/// </summary>
	public void FireProgressInfo(object sender, ProgressInfoEventArgs args) {
		SFtp.ProgressInfoEventHandler handler = progressInfoHandler;
		if (handler != null) {
			handler(sender, args);
		}
	}

	// --- OnTaskCompleted
	public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

	private SFtp.TaskCompletedEventHandler taskCompletedHandler;


	public event SFtp.TaskCompletedEventHandler OnTaskCompleted {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			taskCompletedHandler = (SFtp.TaskCompletedEventHandler)System.Delegate.Combine(taskCompletedHandler, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			 taskCompletedHandler = (SFtp.TaskCompletedEventHandler)System.Delegate.Remove(taskCompletedHandler, value);
			 GC.KeepAlive(this);
		}
	}

	protected void raise_OnTaskCompleted(System.Object value0, TaskCompletedEventArgs value1)
	{
		SFtp.TaskCompletedEventHandler handler = taskCompletedHandler;
		if (handler != null) {
			handler(value0, value1);
		}
	}

	
	/// <summary>
	/// Delivers the event with whatever TaskCompletedEventArgs the caller supplies. Nothing here
	/// checks that a task actually finished.
	/// </summary>
	public void FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
		SFtp.TaskCompletedEventHandler handler = taskCompletedHandler;
		if (handler != null) {
			handler(sender, args);
		}
	}

	// --- OnUploadRate
	public delegate void UploadRateEventHandler(object sender, DataRateEventArgs args);

	/// <summary>
	/// Upload and download rate events share DataRateEventArgs but have distinct delegate types.
	/// One method can handle both only through two separate delegate instances.
	/// </summary>
	private SFtp.UploadRateEventHandler uploadRateHandler;


	public event SFtp.UploadRateEventHandler OnUploadRate {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			uploadRateHandler = (SFtp.UploadRateEventHandler)System.Delegate.Combine(uploadRateHandler, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			 uploadRateHandler = (SFtp.UploadRateEventHandler)System.Delegate.Remove(uploadRateHandler, value);
			 GC.KeepAlive(this);
		}
	}

	protected void raise_OnUploadRate(System.Object value0, DataRateEventArgs value1)
	{
		SFtp.UploadRateEventHandler handler = uploadRateHandler;
		if (handler != null) {
			handler(value0, value1);
		}
	}

	
	public void FireUploadRate(object sender, DataRateEventArgs args) {
		SFtp.UploadRateEventHandler handler = uploadRateHandler;
		if (handler != null) {
			handler(sender, args);
		}
	}

	// --- OnDownloadRate
	public delegate void DownloadRateEventHandler(object sender, DataRateEventArgs args);

	private SFtp.DownloadRateEventHandler downloadRateHandler;


	public event SFtp.DownloadRateEventHandler OnDownloadRate {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			downloadRateHandler = (SFtp.DownloadRateEventHandler)System.Delegate.Combine(downloadRateHandler, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			 downloadRateHandler = (SFtp.DownloadRateEventHandler)System.Delegate.Remove(downloadRateHandler, value);
			 GC.KeepAlive(this);
		}
	}

	protected void raise_OnDownloadRate(System.Object value0, DataRateEventArgs value1)
	{
		SFtp.DownloadRateEventHandler handler = downloadRateHandler;
		if (handler != null) {
			handler(value0, value1);
		}
	}

	
	/// <summary>
	/// If the same delegate is subscribed to both rate events, it receives upload and download
	/// reports through separate lists, which are fired independently.
	/// </summary>
	public void FireDownloadRate(object sender, DataRateEventArgs args) {
		SFtp.DownloadRateEventHandler handler = downloadRateHandler;
		if (handler != null) {
			handler(sender, args);
		}
	}

	/// <summary>
	/// Shows the pattern used by the read-only properties: copy m_impl, return 0 if it is null,
	/// otherwise call the native routine, then keep this alive so the finalizer cannot run during
	/// that call.
	/// </summary>
	public unsafe Int32 AuthFailReason { get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return 0; }
		Int32 retVal = Chilkat.Module1.giz(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } }


	/// <summary>
	/// The same pointer is cast to _clsTcp* for the socket-level properties. An unsafe pointer cast
	/// changes only the static type, not the address.
	/// </summary>
	public unsafe Int32 BandwidthThrottleDown { get {
		_clsTcp* tmp_retval = (_clsTcp *)m_impl;
		if (tmp_retval == null) { return 0; }
		Int32 retVal = Chilkat.Module1.dec(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } }


	public unsafe Int32 BandwidthThrottleUp { get {
		_clsTcp* tmp_retval = (_clsTcp *)m_impl;
		if (tmp_retval == null) { return 0; }
		Int32 retVal = Chilkat.Module1.deb(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } }


	/// <summary>
	/// Read-write properties repeat the null check in the setter. An assignment made while m_impl
	/// is null is silently dropped, and a later read returns 0 rather than the value assigned.
	/// </summary>
	public unsafe Int32 ConnectTimeoutMs { get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return 0; }
		Int32 retVal = Chilkat.Module1.giw(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } set {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return; }
		Chilkat.Module1.giv(tmp_retval,value);
		GC.KeepAlive(this);
		return ; } }


	public unsafe Int32 DisconnectCode { get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return 0; }
		Int32 retVal = Chilkat.Module1.giu(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } }


	/// <summary>
	/// The U1 attributes declare the bool as a single byte for both the getter result and the
	/// setter parameter, as on the other bool members.
	/// </summary>
	public unsafe bool EnableCache { [return: MarshalAs(UnmanagedType.U1)]get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return false; }
		bool retVal = Chilkat.Module1.gis(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } [param: MarshalAs(UnmanagedType.U1)]set {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return; }
		Chilkat.Module1.gir(tmp_retval,value);
		GC.KeepAlive(this);
		return ; } }


	public unsafe bool EnableCompression { [return: MarshalAs(UnmanagedType.U1)]get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return false; }
		bool retVal = Chilkat.Module1.giq(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } [param: MarshalAs(UnmanagedType.U1)]set {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return; }
		Chilkat.Module1.gip(tmp_retval,value);
		GC.KeepAlive(this);
		return ; } }


	public unsafe bool ForceV3 { [return: MarshalAs(UnmanagedType.U1)]get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return false; }
		bool retVal = Chilkat.Module1.gik(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } [param: MarshalAs(UnmanagedType.U1)]set {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return; }
		Chilkat.Module1.gij(tmp_retval,value);
		GC.KeepAlive(this);
		return ; } }


	public unsafe Int32 IdleTimeoutMs { get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return 0; }
		Int32 retVal = Chilkat.Module1.gif(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } set {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return; }
		Chilkat.Module1.gie(tmp_retval,value);
		GC.KeepAlive(this);
		return ; } }


	public unsafe bool IncludeDotDirs { [return: MarshalAs(UnmanagedType.U1)]get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return false; }
		bool retVal = Chilkat.Module1.gid(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } [param: MarshalAs(UnmanagedType.U1)]set {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return; }
		Chilkat.Module1.gic(tmp_retval,value);
		GC.KeepAlive(this);
		return ; } }


	public unsafe Int32 InitializeFailCode { get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return 0; }
		Int32 retVal = Chilkat.Module1.gib(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } }


	/// <summary>
	/// Returns false both when m_impl is null and when the native routine reports false. This
	/// property alone cannot tell a missing native object from a false state.
	/// </summary>
	public unsafe bool IsConnected { [return: MarshalAs(UnmanagedType.U1)]get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return false; }
		bool retVal = Chilkat.Module1.ghz(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } }


	public unsafe bool KeepSessionLog { [return: MarshalAs(UnmanagedType.U1)]get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return false; }
		bool retVal = Chilkat.Module1.ghy(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } [param: MarshalAs(UnmanagedType.U1)]set {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return; }
		Chilkat.Module1.ghx(tmp_retval,value);
		GC.KeepAlive(this);
		return ; } }


	public unsafe Int32 LastStatusCode { get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return 0; }
		Int32 retVal = Chilkat.Module1.ghw(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } }


	public unsafe Int32 MaxPacketSize { get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return 0; }
		Int32 retVal = Chilkat.Module1.ghu(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } set {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return; }
		Chilkat.Module1.ght(tmp_retval,value);
		GC.KeepAlive(this);
		return ; } }


	public unsafe bool PasswordChangeRequested { [return: MarshalAs(UnmanagedType.U1)]get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return false; }
		bool retVal = Chilkat.Module1.ghs(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } }


	/// <summary>
	/// Casts to _clsTcp* like the bandwidth and buffer properties but, unlike them, also has a
	/// setter.
	/// </summary>
	public unsafe bool PreferIpv6 { [return: MarshalAs(UnmanagedType.U1)]get {
		_clsTcp* tmp_retval = (_clsTcp *)m_impl;
		if (tmp_retval == null) { return false; }
		bool retVal = Chilkat.Module1.dbp(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } [param: MarshalAs(UnmanagedType.U1)]set {
		_clsTcp* tmp_retval = (_clsTcp *)m_impl;
		if (tmp_retval == null) { return; }
		Chilkat.Module1.dbo(tmp_retval,value);
		GC.KeepAlive(this);
		return ; } }


	public unsafe bool PreserveDate { [return: MarshalAs(UnmanagedType.U1)]get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return false; }
		bool retVal = Chilkat.Module1.ghr(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } [param: MarshalAs(UnmanagedType.U1)]set {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return; }
		Chilkat.Module1.ghq(tmp_retval,value);
		GC.KeepAlive(this);
		return ; } }


	public unsafe Int32 ProtocolVersion { get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return 0; }
		Int32 retVal = Chilkat.Module1.ghp(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } }


	/// <summary>
	/// Here the pointer is viewed as _clsSocksClient*, the third native type under which the same
	/// m_impl address is passed.
	/// </summary>
	public unsafe Int32 SocksPort { get {
		_clsSocksClient* tmp_retval = (_clsSocksClient *)m_impl;
		if (tmp_retval == null) { return 0; }
		Int32 retVal = Chilkat.Module1.dam(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } set {
		_clsSocksClient* tmp_retval = (_clsSocksClient *)m_impl;
		if (tmp_retval == null) { return; }
		Chilkat.Module1.dal(tmp_retval,value);
		GC.KeepAlive(this);
		return ; } }


	public unsafe Int32 SocksVersion { get {
		_clsSocksClient* tmp_retval = (_clsSocksClient *)m_impl;
		if (tmp_retval == null) { return 0; }
		Int32 retVal = Chilkat.Module1.dai(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } set {
		_clsSocksClient* tmp_retval = (_clsSocksClient *)m_impl;
		if (tmp_retval == null) { return; }
		Chilkat.Module1.dah(tmp_retval,value);
		GC.KeepAlive(this);
		return ; } }


	/// <summary>
	/// No setter is declared. SoRcvBuf, SoSndBuf and TcpNoDelay can only be read through this
	/// wrapper.
	/// </summary>
	public unsafe Int32 SoRcvBuf { get {
		_clsTcp* tmp_retval = (_clsTcp *)m_impl;
		if (tmp_retval == null) { return 0; }
		Int32 retVal = Chilkat.Module1.dag(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } }


	public unsafe Int32 SoSndBuf { get {
		_clsTcp* tmp_retval = (_clsTcp *)m_impl;
		if (tmp_retval == null) { return 0; }
		Int32 retVal = Chilkat.Module1.daf(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } }


	public unsafe bool SyncCreateAllLocalDirs { [return: MarshalAs(UnmanagedType.U1)]get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return false; }
		bool retVal = Chilkat.Module1.ghi(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } [param: MarshalAs(UnmanagedType.U1)]set {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return; }
		Chilkat.Module1.ghh(tmp_retval,value);
		GC.KeepAlive(this);
		return ; } }


	public unsafe bool TcpNoDelay { [return: MarshalAs(UnmanagedType.U1)]get {
		_clsTcp* tmp_retval = (_clsTcp *)m_impl;
		if (tmp_retval == null) { return false; }
		bool retVal = Chilkat.Module1.ggw(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } }


	public unsafe Int32 UploadChunkSize { get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return 0; }
		Int32 retVal = Chilkat.Module1.ggv(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } set {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return; }
		Chilkat.Module1.ggu(tmp_retval,value);
		GC.KeepAlive(this);
		return ; } }


	public unsafe bool UtcMode { [return: MarshalAs(UnmanagedType.U1)]get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return false; }
		bool retVal = Chilkat.Module1.ggr(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } [param: MarshalAs(UnmanagedType.U1)]set {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return; }
		Chilkat.Module1.ggq(tmp_retval,value);
		GC.KeepAlive(this);
		return ; } }


	/// <summary>
	/// UInt32 limits the value to 4,294,967,295. XferByteCount64 reads an Int64 through a separate
	/// native routine.
	/// </summary>
	public unsafe UInt32 XferByteCount { get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return 0; }
		UInt32 retVal = Chilkat.Module1.ggp(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } }


	public unsafe Int64 XferByteCount64 { get {
		Chilkat.ClsSFtp* tmp_retval = m_impl;
		if (tmp_retval == null) { return 0; }
		Int64 retVal = Chilkat.Module1.ggo(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } }


    /// <summary>
    /// Runs only if Dispose() was not called, because Dispose() calls GC.SuppressFinalize. It
    /// passes false so that Dispose(bool) takes its non-disposing branch.
    /// </summary>
    ~SFtp()
	{
		bool bDispose = false;
		Dispose(bDispose);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Each call runs exactly one of two helpers. The choice depends only on whether the call
        // came from Dispose() (true) or from the finalizer (false).
        if (disposing)
            this.jip();
        else
            this.jiq();
    }

    public void Dispose()
	{
        Dispose(true);
        // Stops the finalizer from later calling Dispose(false) on an object already torn down
        // through Dispose(true).
        GC.SuppressFinalize(this);
        // Keeps the wrapper reachable until both the teardown and SuppressFinalize have completed.
        GC.KeepAlive(this);
    }

}

}

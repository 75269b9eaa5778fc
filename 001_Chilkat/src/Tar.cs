namespace Chilkat
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;

	/// <summary>
	/// Creates and extracts .tar files.
	/// </summary>
	public partial class Tar : IDisposable {
			private object m_lockImpl;
			private unsafe ClsTar* m_impl;
			private AbortCheckEventHandler abortCheckHandlers;
			private ProgressInfoEventHandler progressInfoHandlers;
			private PercentDoneEventHandler percentDoneHandlers;
			private TaskCompletedEventHandler taskCompletedHandlers;
			private NextTarFileEventHandler nextTarFileHandlers;

			/// <summary>
			/// Creates a Tar object that wraps an existing native implementation.
			/// </summary>
					/// <param name="impl">No Description</param>
			public unsafe Tar(void* impl)
		{
			// The pointer is taken as given and is not checked here; a null impl makes every
			// property below return its default (false or 0) and every setter do nothing.
			m_impl = (ClsTar*)impl;
			m_lockImpl = new object();

			if (m_impl != null) {
			    // Each wrapper holds its own reference on the native object, so one created from
			    // an existing impl shares it rather than owning it alone; this is why
			    // LoadTaskCaller must release the old pointer before it replaces it.
			    Module1.auf((RefCountedObject*)m_impl);
			}
			// Every constructor in this file writes the same value to this shared static before it
			// returns, whatever the outcome of the native calls above.
			Module1.ta = 864;
			// Keeps the wrapper reachable until the native work above has finished, so a finalizer
			// cannot run while the constructor is still using m_impl.
			GC.KeepAlive(this);
		}

			/// <summary>
			/// Creates a new Tar object.
			/// </summary>
			public unsafe Tar()
		{
			m_lockImpl = new object();
			// The native factory may return null; the null check below then skips taking a
			// reference, and the object acts as an empty wrapper.
			m_impl = Module1.hmg();

			if (m_impl != null) {
			    Module1.auf((RefCountedObject*)m_impl);
			}
			Module1.ta = 864;
			GC.KeepAlive(this);
		}

			/// <summary>
			/// Returns the native implementation wrapped by this object.
			/// </summary>
					/// <returns>No Description</returns>
			public unsafe void * getImpl()
		{
			// The raw pointer is returned without taking a reference, so a caller must not use it
			// after this wrapper has been disposed or has had its impl replaced.
			return m_impl;
		}
	/// <summary>
	/// Always true. Setting this property has no effect.
	/// </summary>
	public bool EnableEvents {
		[return: MarshalAs(UnmanagedType.U1)]
		get { return true; }
		[param: MarshalAs(UnmanagedType.U1)]
		set {  }
	}
	/// <summary>
	/// Provides a way for your application to monitor the progress of a method and perhaps abort

	/// by setting the Abort property of the event arg to true.
	/// </summary>
	public event AbortCheckEventHandler OnAbortCheck {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			// Each add and remove runs under the instance lock because of the Synchronized
			// attribute, so two threads subscribing at once cannot lose a handler from the
			// combined delegate.
			abortCheckHandlers = (AbortCheckEventHandler)Delegate.Combine(abortCheckHandlers, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			abortCheckHandlers = (AbortCheckEventHandler)Delegate.Remove(abortCheckHandlers, value);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Event delegate.

	/// </summary>
	/// <param name="sender">No Description</param>

	/// <param name="args">No Description</param>
	public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
	[SpecialName]
	protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
	{
		// The delegate is copied to a local first so a concurrent remove that clears the field
		// cannot leave a null to be invoked between the check and the call.
		AbortCheckEventHandler handler = abortCheckHandlers;
		if (handler != null)
			handler(value0,value1);
	}

	/// <summary>
	/// Fires the OnAbortCheck event.<br/>

	/// It is only necessary to call this method when unit testing callback event code that may not otherwise be called within the Chilkat library.
	/// </summary>
	/// <param name="sender">No Description</param>

	/// <param name="args">No Description</param>
	public void FireAbortCheck(object sender, AbortCheckEventArgs args)
	{
		// This reads the handler list the same way the raise method does, so a test that calls it
		// exercises exactly the handlers a real event would reach.
		AbortCheckEventHandler handler = abortCheckHandlers;
		if (handler != null)
			handler(sender,args);
	}
	/// <summary>
	/// Provides a way for your application to monitor the progress of a method (much like PercentDone), except

	/// that the information described here is more detailed. (For example, when PercentDone=50%, the ProgressMessage might be

	/// "134K of 267K bytes send".)
	/// </summary>
	public event ProgressInfoEventHandler OnProgressInfo {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			progressInfoHandlers = (ProgressInfoEventHandler)Delegate.Combine(progressInfoHandlers, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			progressInfoHandlers = (ProgressInfoEventHandler)Delegate.Remove(progressInfoHandlers, value);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Event delegate.

	/// </summary>
	/// <param name="sender">No Description</param>

	/// <param name="args">No Description</param>
	public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
	[SpecialName]
	protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
	{
		ProgressInfoEventHandler handler = progressInfoHandlers;
		if (handler != null)
			handler(value0,value1);
	}

	/// <summary>
	/// Fires the OnProgressInfo event.<br/>

	/// It is only necessary to call this method when unit testing callback event code that may not otherwise be called within the Chilkat library.
	/// </summary>
	/// <param name="sender">No Description</param>

	/// <param name="args">No Description</param>
	public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
	{
		ProgressInfoEventHandler handler = progressInfoHandlers;
		if (handler != null)
			handler(sender,args);
	}
	/// <summary>
	/// PercentDone event

	/// 
	///  Called with the percent done when sending, receiving, uploading, downloading, or inserting.

	/// 

	/// Percent reporting steps can be controlled by the PercentDoneScale property.
	/// </summary>
	public event PercentDoneEventHandler OnPercentDone {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			percentDoneHandlers = (PercentDoneEventHandler)Delegate.Combine(percentDoneHandlers, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			percentDoneHandlers = (PercentDoneEventHandler)Delegate.Remove(percentDoneHandlers, value);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Event delegate.

	/// </summary>
	/// <param name="sender">No Description</param>

	/// <param name="args">No Description</param>
	public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
	[SpecialName]
	protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
	{
		PercentDoneEventHandler handler = percentDoneHandlers;
		if (handler != null)
			handler(value0,value1);
	}

	/// <summary>
	/// Fires the OnPercentDone event.<br/>

	/// It is only necessary to call this method when unit testing callback event code that may not otherwise be called within the Chilkat library.
	/// </summary>
	/// <param name="sender">No Description</param>

	/// <param name="args">No Description</param>
	public void FirePercentDone(object sender, PercentDoneEventArgs args)
	{
		PercentDoneEventHandler handler = percentDoneHandlers;
		if (handler != null)
			handler(sender,args);
	}
	/// <summary>
	/// Indicates that an asynchronous method call is completed.

	/// Check the Success property of the TaskCompletedEventArgs object to determine if the task is successful.

	/// </summary>
	public event TaskCompletedEventHandler OnTaskCompleted {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			taskCompletedHandlers = (TaskCompletedEventHandler)Delegate.Combine(taskCompletedHandlers, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			taskCompletedHandlers = (TaskCompletedEventHandler)Delegate.Remove(taskCompletedHandlers, value);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Event delegate.

	/// </summary>
	/// <param name="sender">No Description</param>

	/// <param name="args">No Description</param>
	public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
	[SpecialName]
	protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
	{
		TaskCompletedEventHandler handler = taskCompletedHandlers;
		if (handler != null)
			handler(value0,value1);
	}

	/// <summary>
	/// Fires the OnTaskCompleted event.<br/>

	/// It is only necessary to call this method when unit testing callback event code that may not otherwise be called within the Chilkat library.
	/// </summary>
	/// <param name="sender">No Description</param>

	/// <param name="args">No Description</param>
	public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
	{
		TaskCompletedEventHandler handler = taskCompletedHandlers;
		if (handler != null)
			handler(sender,args);
	}
	/// <summary>
	/// Provides a callback where the application can take care of writing data to the next .tar file when the AppendToSeries method

	/// is called.
	/// </summary>
	public event NextTarFileEventHandler OnNextTarFile {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			nextTarFileHandlers = (NextTarFileEventHandler)Delegate.Combine(nextTarFileHandlers, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			nextTarFileHandlers = (NextTarFileEventHandler)Delegate.Remove(nextTarFileHandlers, value);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Event delegate.

	/// </summary>
	/// <param name="sender">No Description</param>

	/// <param name="args">No Description</param>
	public delegate void NextTarFileEventHandler(object sender, NextTarFileEventArgs args);
	[SpecialName]
	protected void raise_OnNextTarFile(object value0, NextTarFileEventArgs value1)
	{
		NextTarFileEventHandler handler = nextTarFileHandlers;
		if (handler != null)
			handler(value0,value1);
	}

	/// <summary>
	/// Fires the OnNextTarFile event.<br/>

	/// It is only necessary to call this method when unit testing callback event code that may not otherwise be called within the Chilkat library.
	/// </summary>
	/// <param name="sender">No Description</param>

	/// <param name="args">No Description</param>
	public void FireNextTarFile(object sender, NextTarFileEventArgs args)
	{
		NextTarFileEventHandler handler = nextTarFileHandlers;
		if (handler != null)
			handler(sender,args);
	}
		/// <summary>
		/// If true, the detailed output of the Untar method includes a UTF-8 XML listing files and directories created.
		/// </summary>
			public unsafe bool CaptureXmlListing {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
			    if (m_impl == null) {
			        return false;
			    }
			    // The native getter reads state from the same object that Untar uses, so this
			    // value matters only for extractions run after it has been set.
			    bool retVal = Module1.hmf(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
			    if (m_impl != null) {
			        Module1.hme(m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		/// <summary>
		/// File mode used for directories.
		/// </summary>
			public unsafe int DirMode {
			get {
			    if (m_impl == null) {
			        return 0;
			    }
			    int retVal = Module1.hmb(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			set {
			    if (m_impl != null) {
			        Module1.hma(m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		/// <summary>
		/// File mode used for files.
		/// </summary>
			public unsafe int FileMode {
			get {
			    if (m_impl == null) {
			        return 0;
			    }
			    int retVal = Module1.hlx(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			set {
			    if (m_impl != null) {
			        Module1.hlw(m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		/// <summary>
		/// Group ID.
		/// </summary>
			public unsafe int GroupId {
			get {
			    if (m_impl == null) {
			        return 0;
			    }
			    int retVal = Module1.hlv(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			set {
			    if (m_impl != null) {
			        Module1.hlu(m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		/// <summary>
		/// Heartbeat event rate in millisec

		/// </summary>
			public unsafe int HeartbeatMs {
			get {
			    if (m_impl == null) {
			        return 0;
			    }
			    // This property is defined on the shared base, so the pointer is cast to ClsBase;
			    // it reads the same setting that any other wrapper over the same native object
			    // would see.
			    int retVal = Module1.atq((ClsBase*)m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			set {
			    if (m_impl != null) {
			        Module1.atp((ClsBase*)m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		/// <summary>
		/// On each method call, this will be set to true if the method succeeds, and false otherwise
		/// </summary>
			public unsafe bool LastMethodSuccess {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
			    if (m_impl == null) {
			        return false;
			    }
			    // Read this right after the call it describes, because any later call on the same
			    // native object overwrites it.
			    bool retVal = Module1.atf((ClsBase*)m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
			    if (m_impl != null) {
			        Module1.ate((ClsBase*)m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		/// <summary>
		/// Used when untarring (when calling SaveNextUntarMatch or UntarMatching).
		/// </summary>
			public unsafe bool MatchCaseSensitive {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
			    if (m_impl == null) {
			        return false;
			    }
			    bool retVal = Module1.hlr(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
			    if (m_impl != null) {
			        Module1.hlq(m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		/// <summary>
		/// If set to true, no file paths with '..' or file paths starting with '/' will be created when untarring.
		/// </summary>
			public unsafe bool NoAbsolutePaths {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
			    if (m_impl == null) {
			        return false;
			    }
			    bool retVal = Module1.hll(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
			    if (m_impl != null) {
			        Module1.hlk(m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		/// <summary>
		/// Number of root directories as set by calling SetRootDir one or more times.
		/// </summary>
			public unsafe int NumDirRoots {
			get {
			    if (m_impl == null) {
			        return 0;
			    }
			    // There is no setter; the count changes only through root-directory calls on the
			    // native object.
			    int retVal = Module1.hlj(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
		}

		/// <summary>
		/// Specifies the percent done reporting scale when appending to a compressed tar archive.

		/// </summary>
			public unsafe int PercentDoneScale {
			get {
			    if (m_impl == null) {
			        return 0;
			    }
			    int retVal = Module1.dbt((ClsBase*)m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			set {
			    if (m_impl != null) {
			        Module1.dbs((ClsBase*)m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		/// <summary>
		/// If generating script when untarring, this is the file mode.
		/// </summary>
			public unsafe int ScriptFileMode {
			get {
			    if (m_impl == null) {
			        return 0;
			    }
			    int retVal = Module1.hli(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			set {
			    if (m_impl != null) {
			        Module1.hlh(m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		/// <summary>
		/// This property should only be used when calling the UntarFirstMatchingToMemory method. If set to True, the UntarFirstMatchingToMemory
		/// method will return True even if no match was found.
		/// </summary>
			public unsafe bool SuppressOutput {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
			    if (m_impl == null) {
			        return false;
			    }
			    bool retVal = Module1.hlg(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
			    if (m_impl != null) {
			        Module1.hlf(m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		/// <summary>
		/// If true, then the match-patterns passed to CheckAllMatch, UntarMatching, or FindFirstMatch or FindNextMatch will be matched

		/// case-sensitively.
		/// </summary>
			public unsafe bool UntarCaseSensitive {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
			    if (m_impl == null) {
			        return false;
			    }
			    bool retVal = Module1.hle(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
			    if (m_impl != null) {
			        Module1.hld(m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		/// <summary>
		/// If Untar or UntarFiles is called and UntarDebugLog is true, then a debug log file will be created
		/// for the purpose of logging.
		/// </summary>
			public unsafe bool UntarDebugLog {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
			    if (m_impl == null) {
			        return false;
			    }
			    bool retVal = Module1.hlc(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
			    if (m_impl != null) {
			        Module1.hlb(m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		/// <summary>
		/// If true, then file, directory, and softlinks paths will be discarded when files are untarred.
		/// </summary>
			public unsafe bool UntarDiscardPaths {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
			    if (m_impl == null) {
			        return false;
			    }
			    bool retVal = Module1.hla(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
			    if (m_impl != null) {
			        Module1.hkz(m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		/// <summary>
		/// Specifies the maximum number of files to untar. A value of 0 causes no limit to be applied.
		/// </summary>
			public unsafe int UntarMaxCount {
			get {
			    if (m_impl == null) {
			        return 0;
			    }
			    // Zero means no limit, not "extract nothing".
			    int retVal = Module1.hkw(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			set {
			    if (m_impl != null) {
			        Module1.hkv(m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		/// <summary>
		/// User ID.
		/// </summary>
			public unsafe int UserId {
			get {
			    if (m_impl == null) {
			        return 0;
			    }
			    int retVal = Module1.hku(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			set {
			    if (m_impl != null) {
			        Module1.hkt(m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		/// <summary>
		/// Loads a task to call the method associated with the Tar object.

		///  
		/// Returns true for success, false for failure.

		/// </summary>
				[return: MarshalAs(UnmanagedType.U1)]
				public unsafe bool LoadTaskCaller(Chilkat.Task task)
			{
			// A null task fails at once without touching m_impl, so the current native object
			// stays in use.
			if (task == null)
			    {
			        return false;
			    }

			    // Switch the impl (ClsTar*)
			    ClsTask* tmpTask = (ClsTask*)task.getImpl();
			    if (tmpTask == null)
			    {
			        GC.KeepAlive(this);
			        return false;
			    }

			    // The native side checks that the task's target fits the type code given here, and
			    // returns null on a mismatch, which leaves this wrapper unchanged.
			    ClsTar* tmpToBe = (ClsTar*)Module1.axy(tmpTask,34);
			    if (tmpToBe == null)
			    {
			        GC.KeepAlive(this);
			        return false;
			    }

			    ClsTar* old = m_impl;
			    if (old != null)
			    {
			        // The old reference is released only once a valid replacement exists, so no
			        // failure path leaves m_impl pointing at a released object.
			        Module1.axx((RefCountedObject*)old);
			    }
			    // Taking a reference on the new object before storing it keeps it alive for the
			    // life of this wrapper, balancing the release made on the previous impl.
			    Module1.auf((RefCountedObject*)tmpToBe);
			    m_impl = tmpToBe;
			    // No KeepAlive is needed on this path because the field write above already uses
			    // this object.
			    return true;

			}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		    // Explicit disposal and finalization take different cleanup paths; the finalizer path
		    // must not touch other managed objects, which may already have been collected.
		    if (disposing)
		    {
		        DisposeManaged();
		    }
		    else
		    {
		        DisposeUnmanaged();
		    }
		}

		public void Dispose()
		{
		    Dispose(true);

		    // Once Dispose has run, suppressing finalization keeps the native reference from being
		    // released a second time.
		    GC.SuppressFinalize(this);
		    GC.KeepAlive(this);
		}
	}


	}

namespace Chilkat
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;

	/// <summary>
	/// Chains multiple Task objects together, where each task is executed asynchronously (in a pooled thread).<br/>
	/// As completed tasks are dequeued and destroyed, new tasks are queued--thus chaining multiple asynchronous tasks together

	/// </summary>
	public partial class TaskChain : IDisposable {
			private object m_lockImpl;
			private unsafe ClsTaskChain* m_impl;
			private AbortCheckEventHandler abortCheckHandlers;
			private PercentDoneEventHandler percentDoneHandlers;
			private ProgressInfoEventHandler progressInfoHandlers;
			private TextDataEventHandler textDataHandlers;
			private BinaryDataEventHandler binaryDataHandlers;
			private TaskCompletedEventHandler taskCompletedHandlers;

			/// <summary>
			/// Creates a TaskChain object that wraps an existing native implementation.
			/// </summary>
					/// <param name="impl">No Description</param>
			public unsafe TaskChain(void* impl)
		{
			// As in Tar, a null pointer is allowed; every property then returns false or 0 and
			// StopOnFailedTask ignores writes.
			m_impl = (ClsTaskChain*)impl;
			m_lockImpl = new object();

			if (m_impl != null) {
			    // Adds this wrapper's own reference, so the chain stays alive while either this
			    // wrapper or the one it came from still holds it.
			    Module1.auf((RefCountedObject*)m_impl);
			}
			Module1.ta = 864;
			GC.KeepAlive(this);
		}

			/// <summary>
			/// Creates a new TaskChain object.
			/// </summary>
			public unsafe TaskChain()
		{
			m_lockImpl = new object();
			// If the native factory returns null the object is left empty instead of throwing.
			m_impl = Module1.hoa();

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
			// The Synchronized attribute locks on the instance, so adds and removes from several
			// threads are serialized; raising an event reads the field without taking that lock.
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
		// The local copy guards against a handler being removed on another thread after the null
		// check, since tasks in the chain run on pooled threads.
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
		AbortCheckEventHandler handler = abortCheckHandlers;
		if (handler != null)
			handler(sender,args);
	}
	/// <summary>
	/// PercentDone event

	/// 
	///  Called with the percent done when sending, receiving, uploading, downloading, or inserting.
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
	/// This callback is called with received text data.

	/// 
	/// 
	/// It is very important to return immediately from this callback.
	/// </summary>
	public event TextDataEventHandler OnTextData {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			textDataHandlers = (TextDataEventHandler)Delegate.Combine(textDataHandlers, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			textDataHandlers = (TextDataEventHandler)Delegate.Remove(textDataHandlers, value);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Event delegate.

	/// </summary>
	/// <param name="sender">No Description</param>

	/// <param name="args">No Description</param>
	public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
	[SpecialName]
	protected void raise_OnTextData(object value0, TextDataEventArgs value1)
	{
		// Handlers run on the thread that raises the event, so a slow handler holds up the task
		// that produced the data.
		TextDataEventHandler handler = textDataHandlers;
		if (handler != null)
			handler(value0,value1);
	}

	/// <summary>
	/// Fires the OnTextData event.<br/>

	/// It is only necessary to call this method when unit testing callback event code that may not otherwise be called within the Chilkat library.
	/// </summary>
	/// <param name="sender">No Description</param>

	/// <param name="args">No Description</param>
	public void FireTextData(object sender, TextDataEventArgs args)
	{
		TextDataEventHandler handler = textDataHandlers;
		if (handler != null)
			handler(sender,args);
	}
	/// <summary>
	/// This callback is called with received binary data.
	/// </summary>
	public event BinaryDataEventHandler OnBinaryData {
		[MethodImpl(MethodImplOptions.Synchronized)]
		add {
			binaryDataHandlers = (BinaryDataEventHandler)Delegate.Combine(binaryDataHandlers, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove {
			binaryDataHandlers = (BinaryDataEventHandler)Delegate.Remove(binaryDataHandlers, value);
			GC.KeepAlive(this);
		}
	}
	/// <summary>
	/// Event delegate.

	/// </summary>
	/// <param name="sender">No Description</param>

	/// <param name="args">No Description</param>
	public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
	[SpecialName]
	protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1)
	{
		BinaryDataEventHandler handler = binaryDataHandlers;
		if (handler != null)
			handler(value0,value1);
	}

	/// <summary>
	/// Fires the OnBinaryData event.<br/>

	/// It is only necessary to call this method when unit testing callback event code that may not otherwise be called within the Chilkat library.
	/// </summary>
	/// <param name="sender">No Description</param>

	/// <param name="args">No Description</param>
	public void FireBinaryData(object sender, BinaryDataEventArgs args)
	{
		BinaryDataEventHandler handler = binaryDataHandlers;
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
		/// Set to true after all tasks in the chain have completed.
		/// </summary>
			public unsafe bool Finished {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
			    if (m_impl == null) {
			        return false;
			    }
			    // This may be true while Live is also true, because Finished and Inert are read as
			    // separate native flags.
			    bool retVal = Module1.hnz(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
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
		/// Set to true if this TaskChain is NOT live because it's in the "finished" state and there are no more
		/// uncompleted tasks.
		/// </summary>
			public unsafe bool Inert {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
			    if (m_impl == null) {
			        return false;
			    }
			    // Without a native object this reads false, so a missing impl looks the same as a
			    // live chain; check Live or NumTasks as well.
			    bool retVal = Module1.hny(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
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
		/// The opposite of Inert. (True if the TaskChain IS live, false if it is not live because it is finished with
		/// no uncompleted tasks.)
		/// </summary>
			public unsafe bool Live {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
			    if (m_impl == null) {
			        return false;
			    }
			    // Like Inert, this returns false when there is no native object, so Inert and Live
			    // can both be false together.
			    bool retVal = Module1.hnx(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
		}

		/// <summary>
		/// Number of tasks in the chain. Some tasks may have been completed already.
		/// </summary>
			public unsafe int NumTasks {
			get {
			    if (m_impl == null) {
			        return 0;
			    }
			    // This counts finished tasks as well as pending ones, so it does not fall as the
			    // chain moves forward.
			    int retVal = Module1.hnw(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
		}

		/// <summary>
		/// The status of the TaskChain object as an integer.
		/// </summary>
			public unsafe int StatusInt {
			get {
			    if (m_impl == null) {
			        return 0;
			    }
			    // Zero is also what a wrapper with no native object returns, so zero alone does
			    // not prove there is a real chain.
			    int retVal = Module1.hnu(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
		}

		/// <summary>
		/// Set to True if the TaskChain should stop executing further tasks in the chain when a task fails.
		/// </summary>
			public unsafe bool StopOnFailedTask {
			[return: MarshalAs(UnmanagedType.U1)]
			get {
			    if (m_impl == null) {
			        return false;
			    }
			    // Set this before the chain starts; it has an effect only when a task fails.
			    bool retVal = Module1.hnt(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
			    if (m_impl != null) {
			        Module1.hns(m_impl,value);
			        GC.KeepAlive(this);
			    }

			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		    // Managed cleanup runs only on explicit disposal; the finalizer path releases native
		    // state alone.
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

		    // Suppressing finalization after explicit disposal keeps the native release from
		    // happening twice.
		    GC.SuppressFinalize(this);
		    GC.KeepAlive(this);
		}
	}


	}

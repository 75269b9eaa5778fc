/*
 * Wraps a reference-counted native object behind m_impl, using the same structure as the other
 * event-bearing wrappers. The constructors take a reference on the pointer, and AbortCurrent,
 * HeartbeatMs and LastMethodSuccess forward their reads and writes to Module1 functions. Dispose
 * returns the pointer through ReleaseImpl or FinalizeImpl. Six events are held as delegate fields,
 * updated under an instance lock and invoked through the Fire and raise_ methods. LoadTaskCaller
 * can move the wrapper onto the native object a Task returns, releasing the reference it held
 * before.
 */
using System;

namespace Chilkat {
	public partial class Bz2 : IDisposable {

	private object m_lockImpl;
		/// <summary>
		/// The one native object this wrapper references. It may be null, in which case every
		/// property falls back to 0 or false.
		/// </summary>
		private unsafe Chilkat.ClsBz2 *m_impl;
		/// <summary>
		/// Each event's subscribers live in one of these fields; null means nobody is subscribed.
		/// </summary>
		private AbortCheckEventHandler m_abortCheckHandler;
		private PercentDoneEventHandler m_percentDoneHandler;
		private ProgressInfoEventHandler m_progressInfoHandler;
		private TextDataEventHandler m_textDataHandler;
		private BinaryDataEventHandler m_binaryDataHandler;
		private TaskCompletedEventHandler m_taskCompletedHandler;

		/// <summary>
		/// Accepts a pointer the caller already owns and adds a reference of its own, so disposing
		/// this wrapper does not consume the caller's reference. Null is accepted.
		/// </summary>
		public unsafe Bz2(void *impl)
		{
			m_impl = (Chilkat.ClsBz2 *)impl;
			m_lockImpl = new object();
			if (m_impl != null) { Chilkat.Module1.CkAddRef((Chilkat.RefCountedObject *)m_impl); }
			// Same shared static and same fixed value as in every other wrapper constructor shown.
			Chilkat.Module1.UserAgentInfo = 864;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Builds a new native object through CkBz2_Create and takes a reference on it, just as the
		/// other constructor does for a supplied pointer.
		/// </summary>
		public unsafe Bz2()
		{
			m_lockImpl = new object();
			m_impl = Module1.CkBz2_Create();
			if (m_impl != null) { Chilkat.Module1.CkAddRef((Chilkat.RefCountedObject *)m_impl); }
			Chilkat.Module1.UserAgentInfo = 864;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the raw pointer without adding a reference, so it is only usable while this
		/// wrapper keeps holding it.
		/// </summary>
		public unsafe void *getImpl()
		{
			return m_impl;
		}

		public bool EnableEvents {
			get { return true; }
			set { ; }
		}
		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
		/// <summary>
		/// Synchronized accessors lock on the instance, so concurrent add and remove calls are
		/// applied one after another. Delegate.Combine and Delegate.Remove return new delegates
		/// rather than changing the old one, which keeps any copy already taken by a Fire method
		/// intact.
		/// </summary>
		public event AbortCheckEventHandler OnAbortCheck {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_abortCheckHandler = (AbortCheckEventHandler)Delegate.Combine(m_abortCheckHandler, value);
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_abortCheckHandler = (AbortCheckEventHandler)Delegate.Remove(m_abortCheckHandler, value);
				GC.KeepAlive(this);
			}
		}
		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
		public event PercentDoneEventHandler OnPercentDone {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_percentDoneHandler = (PercentDoneEventHandler)Delegate.Combine(m_percentDoneHandler, value);
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_percentDoneHandler = (PercentDoneEventHandler)Delegate.Remove(m_percentDoneHandler, value);
				GC.KeepAlive(this);
			}
		}
		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
		public event ProgressInfoEventHandler OnProgressInfo {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_progressInfoHandler = (ProgressInfoEventHandler)Delegate.Combine(m_progressInfoHandler, value);
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_progressInfoHandler = (ProgressInfoEventHandler)Delegate.Remove(m_progressInfoHandler, value);
				GC.KeepAlive(this);
			}
		}
		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
		public event TextDataEventHandler OnTextData {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_textDataHandler = (TextDataEventHandler)Delegate.Combine(m_textDataHandler, value);
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_textDataHandler = (TextDataEventHandler)Delegate.Remove(m_textDataHandler, value);
				GC.KeepAlive(this);
			}
		}
		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
		public event BinaryDataEventHandler OnBinaryData {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_binaryDataHandler = (BinaryDataEventHandler)Delegate.Combine(m_binaryDataHandler, value);
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_binaryDataHandler = (BinaryDataEventHandler)Delegate.Remove(m_binaryDataHandler, value);
				GC.KeepAlive(this);
			}
		}
		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
		public event TaskCompletedEventHandler OnTaskCompleted {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_taskCompletedHandler = (TaskCompletedEventHandler)Delegate.Combine(m_taskCompletedHandler, value);
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_taskCompletedHandler = (TaskCompletedEventHandler)Delegate.Remove(m_taskCompletedHandler, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Invokes a snapshot of the chain, so a handler unsubscribed while this runs still
		/// receives this call, and a null chain simply skips the invocation.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnAbortCheck(System.Object value0, Chilkat.AbortCheckEventArgs value1)
		{
			AbortCheckEventHandler handler = m_abortCheckHandler;
			if (handler != null) {
				handler(value0, value1);
			}
		}

		/// <summary>
		/// Same copy-then-invoke logic as raise_OnAbortCheck, but public. Each of the six events
		/// has this pair of methods.
		/// </summary>
		public void FireAbortCheck(object sender, Chilkat.AbortCheckEventArgs args)
		{ 
			AbortCheckEventHandler handler = m_abortCheckHandler;
			if (handler != null) {
				handler(sender, args);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnPercentDone(System.Object value0, Chilkat.PercentDoneEventArgs value1)
		{
			PercentDoneEventHandler handler = m_percentDoneHandler;
			if (handler != null) {
				handler(value0, value1);
			}
		}

		public void FirePercentDone(object sender, Chilkat.PercentDoneEventArgs args)
		{ 
			PercentDoneEventHandler handler = m_percentDoneHandler;
			if (handler != null) {
				handler(sender, args);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnProgressInfo(System.Object value0, Chilkat.ProgressInfoEventArgs value1)
		{
			ProgressInfoEventHandler handler = m_progressInfoHandler;
			if (handler != null) {
				handler(value0, value1);
			}
		}

		public void FireProgressInfo(object sender, Chilkat.ProgressInfoEventArgs args)
		{ 
			ProgressInfoEventHandler handler = m_progressInfoHandler;
			if (handler != null) {
				handler(sender, args);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnTextData(System.Object value0, Chilkat.TextDataEventArgs value1)
		{
			TextDataEventHandler handler = m_textDataHandler;
			if (handler != null) {
				handler(value0, value1);
			}
		}

		public void FireTextData(object sender, Chilkat.TextDataEventArgs args)
		{ 
			TextDataEventHandler handler = m_textDataHandler;
			if (handler != null) {
				handler(sender, args);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnBinaryData(System.Object value0, Chilkat.BinaryDataEventArgs value1)
		{
			BinaryDataEventHandler handler = m_binaryDataHandler;
			if (handler != null) {
				handler(value0, value1);
			}
		}

		public void FireBinaryData(object sender, Chilkat.BinaryDataEventArgs args)
		{ 
			BinaryDataEventHandler handler = m_binaryDataHandler;
			if (handler != null) {
				handler(sender, args);
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		protected void raise_OnTaskCompleted(System.Object value0, Chilkat.TaskCompletedEventArgs value1)
		{
			TaskCompletedEventHandler handler = m_taskCompletedHandler;
			if (handler != null) {
				handler(value0, value1);
			}
		}

		public void FireTaskCompleted(object sender, Chilkat.TaskCompletedEventArgs args)
		{ 
			TaskCompletedEventHandler handler = m_taskCompletedHandler;
			if (handler != null) {
				handler(sender, args);
			}
		}

		/// <summary>
		/// AbortCurrent goes through CkBz2_ functions with a ClsBase cast, whereas HeartbeatMs and
		/// LastMethodSuccess use the CkBase_ functions. All three return false or 0 and ignore
		/// writes when m_impl is null.
		/// </summary>
		public unsafe bool AbortCurrent {
			get  {
				if (m_impl == null) {
					return false;
				}
				bool rtn = Module1.CkBz2_getAbortCurrent((Chilkat.ClsBase *)m_impl);
				GC.KeepAlive(this);
				return rtn;
			}
			set  {
				if (m_impl != null) {
						Module1.CkBz2_putAbortCurrent((Chilkat.ClsBase *)m_impl, value);
						GC.KeepAlive(this);
				}
			}
		}

		public unsafe int HeartbeatMs {
			get  {
				if (m_impl == null) {
					return 0;
				}
				int rtn = Module1.CkBase_getHeartbeatMs((Chilkat.ClsBase *)m_impl);
				GC.KeepAlive(this);
				return rtn;
			}
			set  {
				if (m_impl != null) {
						Module1.CkBase_putHeartbeatMs((Chilkat.ClsBase *)m_impl, value);
						GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Cast to the shared base type for the CkBase_ calls; this is read and written the same
		/// way as in the other wrappers.
		/// </summary>
		public unsafe bool LastMethodSuccess {
			get  {
				if (m_impl == null) {
					return false;
				}
				bool rtn = Module1.CkBase_getLastMethodSuccess((Chilkat.ClsBase *)m_impl);
				GC.KeepAlive(this);
				return rtn;
			}
			set  {
				if (m_impl != null) {
						Module1.CkBase_putLastMethodSuccess((Chilkat.ClsBase *)m_impl, value);
						GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Rebinds this wrapper to the native object a Task returns. A null task, a task without a
		/// native object, or a null lookup result each return false and leave m_impl as it was.
		/// </summary>
		public unsafe bool LoadTaskCaller(Task task)
		{
			if (task == null) {
				return false;
			}
			Chilkat.ClsTask *impl_task = (Chilkat.ClsTask *)task.getImpl();
			if (impl_task == null) {
				GC.KeepAlive(this);
				return false;
			}
			Chilkat.ClsBz2 *retObj = (Chilkat.ClsBz2 *)Module1.CkTask_getObjectLoadTaskCaller(impl_task, 52);
			if (retObj == null) {
				GC.KeepAlive(this);
				return false;
			}
			
			// Releasing the previous object before adding a reference to retObj, and only then
			// storing it, leaves the wrapper holding exactly one reference, on the new object.
			Chilkat.ClsBz2 *lastObj = m_impl;
			if (lastObj != null) {
				Module1.CkRelease((Chilkat.RefCountedObject *)lastObj);
			}
			Chilkat.Module1.CkAddRef((Chilkat.RefCountedObject *)retObj);
			m_impl = retObj;
			return true;
		}
		/// <summary>
		/// A true argument releases through ReleaseImpl; false takes the FinalizeImpl branch, and
		/// only one of the two runs per call.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing) {
				ReleaseImpl();
			}
			else
			{
				FinalizeImpl();
			}
		}

		/// <summary>
		/// GC.SuppressFinalize after the release keeps the finalizer from handing m_impl back a
		/// second time.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

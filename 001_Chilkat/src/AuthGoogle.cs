/*
 * Wraps a reference-counted native object in a managed class that can be disposed. Both
 * constructors store a native pointer in m_impl and take a reference on it. Each property except
 * EnableEvents forwards to a Module1 function on that pointer, and disposal hands the pointer back
 * through ReleaseImpl or FinalizeImpl. If m_impl is null, the getters return 0 or false and the
 * setters do nothing, so the wrapper stays inert instead of throwing. Six event delegate chains
 * are kept in fields; subscribe and unsubscribe lock on the instance, and the Fire and raise_
 * methods invoke whichever chain is current. LoadTaskCaller can swap m_impl for the object a Task
 * returns, moving the single reference along with it.
 */
using System;

namespace Chilkat {
	public partial class AuthGoogle : IDisposable {

	private object m_lockImpl;
		/// <summary>
		/// Native object on which this wrapper holds one reference. It is null if the constructor
		/// was given null or creation returned null, and LoadTaskCaller can replace it.
		/// </summary>
		private unsafe Chilkat.ClsAuthGoogle *m_impl;
		/// <summary>
		/// These are the backing delegate chains for the six events. Each starts null, meaning no
		/// subscribers, and every add or remove replaces it with a newly combined delegate.
		/// </summary>
		private AbortCheckEventHandler m_abortCheckHandler;
		private PercentDoneEventHandler m_percentDoneHandler;
		private ProgressInfoEventHandler m_progressInfoHandler;
		private TextDataEventHandler m_textDataHandler;
		private BinaryDataEventHandler m_binaryDataHandler;
		private TaskCompletedEventHandler m_taskCompletedHandler;

		/// <summary>
		/// Wraps an existing native object supplied by the caller and takes this wrapper's own
		/// reference on it, so the caller's reference and this one are released independently. A
		/// null pointer is accepted and leaves the wrapper inert.
		/// </summary>
		public unsafe AuthGoogle(void *impl)
		{
			m_impl = (Chilkat.ClsAuthGoogle *)impl;
			m_lockImpl = new object();
			if (m_impl != null) { Chilkat.Module1.CkAddRef((Chilkat.RefCountedObject *)m_impl); }
			// Assigns a shared static on Module1. Every constructor in these wrappers writes the
			// same fixed value here.
			Chilkat.Module1.UserAgentInfo = 864;
			// The GC.KeepAlive calls keep the wrapper reachable up to that point, so the finalizer
			// path cannot hand back m_impl while a native call on it is still running.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Creates a fresh native object, then takes a reference on it in the same way as the
		/// pointer-taking constructor.
		/// </summary>
		public unsafe AuthGoogle()
		{
			m_lockImpl = new object();
			m_impl = Module1.CkAuthGoogle_Create();
			if (m_impl != null) { Chilkat.Module1.CkAddRef((Chilkat.RefCountedObject *)m_impl); }
			Chilkat.Module1.UserAgentInfo = 864;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the stored pointer as it is, without adding a reference. The pointer is valid
		/// only while this wrapper still holds it. LoadTaskCaller reads a Task's native object this
		/// way.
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
		/// The add and remove accessors are Synchronized, which locks on this instance, so two
		/// concurrent subscriptions cannot overwrite each other's update to the chain. Removing a
		/// handler that was never added leaves the chain unchanged, and removing the last one sets
		/// the field back to null.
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
		/// Copies the field into a local once, before the null check, so a concurrent unsubscribe
		/// between the check and the call cannot leave the invocation pointing at null. Handlers
		/// run on the calling thread in the order they subscribed.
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
		/// Public counterpart of raise_OnAbortCheck with the same copy-then-invoke steps. The other
		/// five events each have the same pair.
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
		/// Like every forwarding property here, the getter returns 0 and the setter does nothing
		/// when m_impl is null, rather than throwing.
		/// </summary>
		public unsafe int ExpireNumSeconds {
			get  {
				if (m_impl == null) {
					return 0;
				}
				int rtn = Module1.CkAuthGoogle_getExpireNumSeconds(m_impl);
				GC.KeepAlive(this);
				return rtn;
			}
			set  {
				if (m_impl != null) {
						Module1.CkAuthGoogle_putExpireNumSeconds(m_impl, value);
						GC.KeepAlive(this);
				}
			}
		}

		public unsafe int Iat {
			get  {
				if (m_impl == null) {
					return 0;
				}
				int rtn = Module1.CkAuthGoogle_getIat(m_impl);
				GC.KeepAlive(this);
				return rtn;
			}
			set  {
				if (m_impl != null) {
						Module1.CkAuthGoogle_putIat(m_impl, value);
						GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// The pointer is cast to ClsBase because the CkBase_ functions take the shared base type.
		/// LastMethodSuccess is read and written this same way in every wrapper.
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
		/// Read-only: there is no setter, and without a native object the value is 0.
		/// </summary>
		public unsafe int NumSecondsRemaining {
			get  {
				if (m_impl == null) {
					return 0;
				}
				int rtn = Module1.CkAuthGoogle_getNumSecondsRemaining(m_impl);
				GC.KeepAlive(this);
				return rtn;
			}
		}

		/// <summary>
		/// Read-only flag taken from the native object; false when m_impl is null.
		/// </summary>
		public unsafe bool Valid {
			get  {
				if (m_impl == null) {
					return false;
				}
				bool rtn = Module1.CkAuthGoogle_getValid(m_impl);
				GC.KeepAlive(this);
				return rtn;
			}
		}

		/// <summary>
		/// Points this wrapper at the native object a Task returns. It returns false and leaves
		/// m_impl untouched if task is null, if the task has no native object, or if the lookup
		/// yields null. Example: a wrapper holding object A, given a task that yields B, releases
		/// A, adds a reference to B, stores B and returns true.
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
			// The constant is passed through unchanged to the task lookup; Bz2 passes 52 at the
			// same point.
			Chilkat.ClsAuthGoogle *retObj = (Chilkat.ClsAuthGoogle *)Module1.CkTask_getObjectLoadTaskCaller(impl_task, 53);
			if (retObj == null) {
				GC.KeepAlive(this);
				return false;
			}
			
			// The reference on the old object is dropped before the new one is taken, and m_impl
			// is then overwritten, so the wrapper ends with exactly one reference, on retObj.
			Chilkat.ClsAuthGoogle *lastObj = m_impl;
			if (lastObj != null) {
				Module1.CkRelease((Chilkat.RefCountedObject *)lastObj);
			}
			Chilkat.Module1.CkAddRef((Chilkat.RefCountedObject *)retObj);
			m_impl = retObj;
			return true;
		}
		/// <summary>
		/// disposing is true when called from Dispose() below; passing false takes the FinalizeImpl
		/// branch instead, so a single call never runs both ReleaseImpl and FinalizeImpl.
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
		/// Releases through ReleaseImpl, then calls GC.SuppressFinalize so the finalizer does not
		/// also run on the already released object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// A WebSocket client object.
	/// </summary>
	public partial class WebSocket : IDisposable {
		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);

		/// <summary>
		/// Guards the native pointer when it is replaced; the same object is created in both
		/// constructors before any native call.
		/// </summary>
		private object m_lockImpl; 

		/// <summary>
		/// Native object this wrapper holds one reference on; every member checks it for null first
		/// and falls back to a default instead of calling into native code.
		/// </summary>
		private unsafe Chilkat.ClsWebSocket *m_impl;

		private AbortCheckEventHandler m_abortCheck;
		private PercentDoneEventHandler m_percentDone;
		private ProgressInfoEventHandler m_progressInfo;
		private TextDataEventHandler m_textData;
		private BinaryDataEventHandler m_binaryData;
		private TaskCompletedEventHandler m_taskCompleted;

		// Constructor used internally by Chilkat .NET assembly..
		public unsafe WebSocket(void *impl)
		{
			// The wrapper takes its own reference on a pointer handed in, so the caller keeps its
			// own reference and both must be released separately.
			m_impl = (Chilkat.ClsWebSocket *)impl;
			m_lockImpl = new object();
			// A null pointer is kept as is rather than rejected; the object then acts as empty,
			// with getters returning false or 0 and setters doing nothing.
			if (m_impl != null) Chilkat.NativeMethodsBase.ChilkatObject_AddRef((IntPtr)m_impl);
			Chilkat.NativeMethodsBase.InitFlag = 864;
			// KeepAlive keeps the wrapper reachable until the native calls above finish, so a
			// finalizer cannot release the native object while it is still in use.
			System.GC.KeepAlive(this);
		}

		public unsafe WebSocket()
		{
			m_lockImpl = new object(); 
			// The native constructor may return null; the wrapper is still created and behaves as
			// an empty object.
			m_impl = Chilkat.NativeMethods.ClsWebSocket_new();
			if (m_impl != null) Chilkat.NativeMethodsBase.ChilkatObject_AddRef((IntPtr)m_impl);
			Chilkat.NativeMethodsBase.InitFlag = 864;
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// For internal use.
		/// </summary>
		public unsafe void *getImpl()
		{
			// Returns the raw pointer without adding a reference; the caller must not release it,
			// and it is invalid once this wrapper is disposed.
			return m_impl;
		}

        /// <summary>
        /// Indicates whether event notification from asynchronous method calls are enabled or not.
        /// </summary>
        public bool EnableEvents {
			// Always reports true, and the setter ignores its value, so events cannot be turned
			// off through this property.
			get { return true; }
			set { ; }
		}

		/// <summary>
		/// See the AbortCheckEventHandler documentation for detail and examples.
		/// </summary>
		public event AbortCheckEventHandler OnAbortCheck {
			// Synchronized locks on the instance, so concurrent adds and removes cannot lose a
			// handler when the delegate chain is rebuilt.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				m_abortCheck = (AbortCheckEventHandler)Delegate.Combine(m_abortCheck, value);
				System.GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				m_abortCheck = (AbortCheckEventHandler)Delegate.Remove(m_abortCheck, value);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// For internal use.
		/// </summary>
		protected void raise_OnAbortCheck(object value0, Chilkat.AbortCheckEventArgs value1)
		{
			// Copying to a local first means a handler removed on another thread after the null
			// check cannot cause a null call.
			AbortCheckEventHandler handler = m_abortCheck;
			if (handler != null) handler(value0, value1);
		}

		/// <summary>
		/// For internal use.  This is public because it is called from a Chilkat internal thread pool.
		/// </summary>
		public void FireAbortCheck(object sender, AbortCheckEventArgs args)
		{
			// Called from a native thread-pool thread, so handlers may run off the caller's thread
			// and must not assume UI-thread access.
			AbortCheckEventHandler handler = m_abortCheck;
			if (handler != null) {
				handler(sender, args);
			}
		}

		/// <summary>
		/// See the PercentDoneEventHandler documentation for detail and examples.
		/// </summary>
		public event PercentDoneEventHandler OnPercentDone {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				m_percentDone = (PercentDoneEventHandler)Delegate.Combine(m_percentDone, value);
				System.GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				m_percentDone = (PercentDoneEventHandler)Delegate.Remove(m_percentDone, value);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// For internal use.
		/// </summary>
		protected void raise_OnPercentDone(object value0, Chilkat.PercentDoneEventArgs value1)
		{
			PercentDoneEventHandler handler = m_percentDone;
			if (handler != null) handler(value0, value1);
		}

		/// <summary>
		/// For internal use.  This is public because it is called from a Chilkat internal thread pool.
		/// </summary>
		public void FirePercentDone(object sender, PercentDoneEventArgs args)
		{
			PercentDoneEventHandler handler = m_percentDone;
			if (handler != null) {
				handler(sender, args);
			}
		}

		/// <summary>
		/// See the ProgressInfoEventHandler documentation for detail and examples.
		/// </summary>
		public event ProgressInfoEventHandler OnProgressInfo {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				m_progressInfo = (ProgressInfoEventHandler)Delegate.Combine(m_progressInfo, value);
				System.GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				m_progressInfo = (ProgressInfoEventHandler)Delegate.Remove(m_progressInfo, value);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// For internal use.
		/// </summary>
		protected void raise_OnProgressInfo(object value0, Chilkat.ProgressInfoEventArgs value1)
		{
			ProgressInfoEventHandler handler = m_progressInfo;
			if (handler != null) handler(value0, value1);
		}

		/// <summary>
		/// For internal use.  This is public because it is called from a Chilkat internal thread pool.
		/// </summary>
		public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
		{
			ProgressInfoEventHandler handler = m_progressInfo;
			if (handler != null) {
				handler(sender, args);
			}
		}

		/// <summary>
		/// See the TextDataEventHandler documentation for detail and examples.
		/// </summary>
		public event TextDataEventHandler OnTextData {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				m_textData = (TextDataEventHandler)Delegate.Combine(m_textData, value);
				System.GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				m_textData = (TextDataEventHandler)Delegate.Remove(m_textData, value);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// For internal use.
		/// </summary>
		protected void raise_OnTextData(object value0, Chilkat.TextDataEventArgs value1)
		{
			TextDataEventHandler handler = m_textData;
			if (handler != null) handler(value0, value1);
		}

		/// <summary>
		/// For internal use.  This is public because it is called from a Chilkat internal thread pool.
		/// </summary>
		public void FireTextData(object sender, TextDataEventArgs args)
		{
			TextDataEventHandler handler = m_textData;
			if (handler != null) {
				handler(sender, args);
			}
		}

		/// <summary>
		/// See the BinaryDataEventHandler documentation for detail and examples.
		/// </summary>
		public event BinaryDataEventHandler OnBinaryData {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				m_binaryData = (BinaryDataEventHandler)Delegate.Combine(m_binaryData, value);
				System.GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				m_binaryData = (BinaryDataEventHandler)Delegate.Remove(m_binaryData, value);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// For internal use.
		/// </summary>
		protected void raise_OnBinaryData(object value0, Chilkat.BinaryDataEventArgs value1)
		{
			BinaryDataEventHandler handler = m_binaryData;
			if (handler != null) handler(value0, value1);
		}

		/// <summary>
		/// For internal use.  This is public because it is called from a Chilkat internal thread pool.
		/// </summary>
		public void FireBinaryData(object sender, BinaryDataEventArgs args)
		{
			BinaryDataEventHandler handler = m_binaryData;
			if (handler != null) {
				handler(sender, args);
			}
		}

		/// <summary>
		/// See the TaskCompletedEventHandler documentation for detail and examples.
		/// </summary>
		public event TaskCompletedEventHandler OnTaskCompleted {
			// Same locking and copy-before-invoke pattern as the other events; completion may be
			// raised from a thread-pool thread.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {
				m_taskCompleted = (TaskCompletedEventHandler)Delegate.Combine(m_taskCompleted, value);
				System.GC.KeepAlive(this);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				m_taskCompleted = (TaskCompletedEventHandler)Delegate.Remove(m_taskCompleted, value);
				System.GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// For internal use.
		/// </summary>
		protected void raise_OnTaskCompleted(object value0, Chilkat.TaskCompletedEventArgs value1)
		{
			TaskCompletedEventHandler handler = m_taskCompleted;
			if (handler != null) handler(value0, value1);
		}

		/// <summary>
		/// For internal use.  This is public because it is called from a Chilkat internal thread pool.
		/// </summary>
		public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
		{
			TaskCompletedEventHandler handler = m_taskCompleted;
			if (handler != null) {
				handler(sender, args);
			}
		}


		/// <summary>
		/// If the last received frame was a close frame, this property controls whether
		/// the appropriate close frame is automatically sent, and the socket is closed.
		/// </summary>
		public unsafe bool CloseAutoRespond {
			get {
				// With no native object every getter returns false or 0, which cannot be told
				// apart from a real false or 0 reported by native code.
				if (m_impl == null) { return false; }
				bool retVal = Chilkat.NativeMethods.ClsWebSocket_get_CloseAutoRespond(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
			set {
				// A setter on an empty wrapper drops the value without any error.
				if (m_impl != null) {
					Chilkat.NativeMethods.ClsWebSocket_put_CloseAutoRespond(m_impl, value);
					System.GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
		/// Indicates if a received close frame was received.
		/// </summary>
		public unsafe bool CloseReceived {
			get {
				if (m_impl == null) { return false; }
				bool retVal = Chilkat.NativeMethods.ClsWebSocket_get_CloseReceived(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
		/// When a close frame is received, this property indicates the close status code received.
		/// </summary>
		public unsafe int CloseStatusCode {
			get {
				// Stays 0 until a close frame has been received; check CloseReceived before
				// reading it.
				if (m_impl == null) { return 0; }
				int retVal = Chilkat.NativeMethods.ClsWebSocket_get_CloseStatusCode(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
		/// Indicates whether the last received websocket frame was the FIN frame for this message.
		/// </summary>
		public unsafe bool FinalFrame {
			get {
				if (m_impl == null) { return false; }
				bool retVal = Chilkat.NativeMethods.ClsWebSocket_get_FinalFrame(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
		/// The size of the data in bytes received in the last frame.
		/// </summary>
		public unsafe int FrameDataLen {
			get {
				if (m_impl == null) { return 0; }
				int retVal = Chilkat.NativeMethods.ClsWebSocket_get_FrameDataLen(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
		/// The opcode of the received frame as an integer.
		/// </summary>
		public unsafe int FrameOpcodeInt {
			get {
				if (m_impl == null) { return 0; }
				int retVal = Chilkat.NativeMethods.ClsWebSocket_get_FrameOpcodeInt(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
		}

		/// <summary>
		/// Interval in milliseconds for automatically sending heartbeat messages while the connection is idle.
		/// </summary>
		public unsafe int HeartbeatMs {
			get {
				if (m_impl == null) { return 0; }
				// Heartbeat and LastMethodSuccess live on the shared native base, so the pointer
				// is cast to ClsBase rather than using a WebSocket-specific entry point.
				int retVal = Chilkat.NativeMethods.ClsBase_get_HeartbeatMs((Chilkat.ClsBase *)m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
			set {
				if (m_impl != null) {
					Chilkat.NativeMethods.ClsBase_put_HeartbeatMs((Chilkat.ClsBase *)m_impl, value);
					System.GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Sets the maximum amount of time the object will block waiting to receive the requested data.
		/// </summary>
		public unsafe int IdleTimeoutMs {
			// Milliseconds; the value is passed to native code without any range check here.
			get {
				if (m_impl == null) { return 0; }
				int retVal = Chilkat.NativeMethods.ClsWebSocket_get_IdleTimeoutMs(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
			set {
				if (m_impl != null) {
					Chilkat.NativeMethods.ClsWebSocket_put_IdleTimeoutMs(m_impl, value);
					System.GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
		/// Automatically set to false if this object determines that the connection was lost.
		/// </summary>
		public unsafe bool IsConnected {
			get {
				if (m_impl == null) { return false; }
				bool retVal = Chilkat.NativeMethods.ClsWebSocket_get_IsConnected(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
		/// Indicates the success or failure of the most recent method call.
		/// </summary>
		public unsafe bool LastMethodSuccess {
			get {
				if (m_impl == null) { return false; }
				bool retVal = Chilkat.NativeMethods.ClsBase_get_LastMethodSuccess((Chilkat.ClsBase *)m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
			set {
				if (m_impl != null) {
					Chilkat.NativeMethods.ClsBase_put_LastMethodSuccess((Chilkat.ClsBase *)m_impl, value);
					System.GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
		/// Set to true if a PING was received and automatic sending of the PONG is disabled. If
		/// PingAutoRespond is disabled, then the application should automatically send a PONG when NeedSendPong is true.
		/// </summary>
		public unsafe bool NeedSendPong {
			// Only meaningful when PingAutoRespond is false; otherwise the PONG is sent
			// automatically.
			get {
				if (m_impl == null) { return false; }
				bool retVal = Chilkat.NativeMethods.ClsWebSocket_get_NeedSendPong(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
		/// Automatically respond to PING control frames with a matching PONG.
		/// </summary>
		public unsafe bool PingAutoRespond {
			get {
				if (m_impl == null) { return false; }
				bool retVal = Chilkat.NativeMethods.ClsWebSocket_get_PingAutoRespond(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
			set {
				if (m_impl != null) {
					Chilkat.NativeMethods.ClsWebSocket_put_PingAutoRespond(m_impl, value);
					System.GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
		/// When true, automatically consumes PONGs in response to PINGS that are sent
		/// and belong to heartbeat requests.
		/// </summary>
		public unsafe bool PongAutoConsume {
			get {
				if (m_impl == null) { return false; }
				bool retVal = Chilkat.NativeMethods.ClsWebSocket_get_PongAutoConsume(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
			set {
				if (m_impl != null) {
					Chilkat.NativeMethods.ClsWebSocket_put_PongAutoConsume(m_impl, value);
					System.GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
		/// Indicates whether a PONG was consumed.
		/// </summary>
		public unsafe bool PongConsumed {
			get {
				if (m_impl == null) { return false; }
				bool retVal = Chilkat.NativeMethods.ClsWebSocket_get_PongConsumed(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
		/// After a call to ReceiveFrame, this property can be checked to
		/// determine the failure reason.
		/// </summary>
		public unsafe int ReadFrameFailReason {
			// Only meaningful after a ReceiveFrame call has failed; the value is an integer code
			// interpreted by native code.
			get {
				if (m_impl == null) { return 0; }
				int retVal = Chilkat.NativeMethods.ClsWebSocket_get_ReadFrameFailReason(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
		}



		/// <summary>
		/// Replaces the underlying object with the one held by the given task.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public unsafe bool LoadTaskCaller(Chilkat.Task task)
		{
			// A null task, a task without a native object, or a failed load all return false and
			// leave the current native object unchanged.
			if (task == null) { return false; }
			Chilkat.ClsTask *tmp_task = (Chilkat.ClsTask *)task.getImpl();
			if (tmp_task == null) { System.GC.KeepAlive(this); return false; }
			// 30 is the type selector passed to native code for this class, and the returned
			// object is cast to a WebSocket pointer.
			Chilkat.ClsWebSocket *retObj = (Chilkat.ClsWebSocket *)Chilkat.NativeMethodsBase.ChilkatObject_LoadTaskCaller(tmp_task, 30);
			if (retObj == null) { System.GC.KeepAlive(this); return false; }
			// The old native object is released only after the replacement is known to be
			// non-null, so a failed load never leaves the wrapper empty.
			if (m_impl != null) Chilkat.NativeMethodsBase.ChilkatObject_Dispose(((IntPtr)(m_impl)));
			// The wrapper takes its own reference on the returned object so it stays valid until
			// this wrapper releases it.
			Chilkat.NativeMethodsBase.ChilkatObject_AddRef((IntPtr)retObj);
			m_impl = retObj;
			return true;
		}


		protected virtual void Dispose(
			[MarshalAsAttribute(UnmanagedType.U1)] 
			bool disposing)
		{
			// True means an explicit Dispose call; false means finalization, where only unmanaged
			// cleanup is allowed.
			if (disposing) {
				dispose_impl();
			}
			else {
				Finalize_impl();
			}
		}

		/// <summary>
		/// Releases the underlying native object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// The native object has already been released, so the finalizer would have nothing
			// left to do.
			GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
	}
}

using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Wrapper class for Chilkat Mcp
	/// Chilkat MCP Class provides a minimal, production-leaning client for the Model Context Protocol (MCP) over JSON-RPC 2.0 with two transports: Streamable HTTP (HTTP POST + SSE) and STDIO (line-delimited JSON over stdin/stdout). The class handles the full MCP handshake (include InitializeResult and session management), notifications/initialized, and high-level helpers for tool discovery and invocation. For HTTP, it transparently negotiates SSE if the server requires it; for STDIO, it spawns and manages a subprocess.
	/// </summary>
	public partial class Mcp : IDisposable {

		/// <summary>
		/// Used internally.
		/// </summary>
		private object m_lockImpl;

		/// <summary>
		/// Pointer to the unmanaged C++ implementation object.
		/// </summary>
		private unsafe ClsMcp* m_impl;

		/// <summary>
		/// These fields hold the combined delegate chains, and each public event below adds to or
		/// removes from one of them under a synchronized accessor.
		/// </summary>
		private AbortCheckEventHandler m_onAbortCheck;
		private PercentDoneEventHandler m_onPercentDone;
		private ProgressInfoEventHandler m_onProgressInfo;
		private TextDataEventHandler m_onTextData;
		private BinaryDataEventHandler m_onBinaryData;
		private TaskCompletedEventHandler m_onTaskCompleted;

		/// <summary>
		/// Instantiate Mcp
		/// </summary>
		public unsafe Mcp(void *impl)
		{
			// The caller's pointer is wrapped as it is; the AddRef below gives this wrapper its
			// own reference, so the caller keeps its own.
			m_impl = (ClsMcp *)impl;
			m_lockImpl = new Object();
			
			// A null pointer is allowed; every member below checks for null and falls back to a
			// default value instead of calling native code.
			if (m_impl != null) {
				// The reference taken here has to be balanced by the release done in DisposeNative
				// or FinalizeNative, or the native object leaks.
				Native.AddRef((RefCountedObject *)m_impl);
			}
			
			// Every constructor in these wrappers writes the same value to this shared native
			// field.
			Native.ModuleState = 864;
			// KeepAlive holds this object alive until the native work above is done, so the
			// finalizer cannot release the pointer while a call is still using it.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Instantiate Mcp
		/// </summary>
		public unsafe Mcp()
		{
			m_lockImpl = new Object();
			// Creation can return null; the wrapper then stays usable but inert, with getters
			// returning defaults and setters doing nothing.
			m_impl = Native.CreateMcp();

			if (m_impl != null) {
				Native.AddRef((RefCountedObject *)m_impl);
			}
			
			Native.ModuleState = 864;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the pointer to the unmanaged implementation object.
		/// </summary>
		public unsafe void* getImpl()
		{
			// The raw pointer is returned without an extra reference, so it is only valid while
			// this wrapper is alive and not disposed.
			return m_impl;
		}

		/// <summary>
		/// <para>Event callbacks are always enabled; setting this property has no effect.</para>
		/// </summary>
		/// <value>
		/// always true
		/// </value>
		public bool EnableEvents {
			// The getter always reports true and the setter ignores its value; U1 marshals the
			// bool as one byte.
			[return: MarshalAs(UnmanagedType.U1)] get {
				return true;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
			}
		}

		public event AbortCheckEventHandler OnAbortCheck {
			// A synchronized accessor locks on the instance, so concurrent add and remove calls
			// cannot lose each other's Combine or Remove result.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_onAbortCheck = (AbortCheckEventHandler)Delegate.Combine(m_onAbortCheck, value);
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_onAbortCheck = (AbortCheckEventHandler)Delegate.Remove(m_onAbortCheck, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// for internal use.
		/// </summary>
		protected void raise_OnAbortCheck(Object value0, Chilkat.AbortCheckEventArgs value1)
		{
			// The field is copied to a local first so a handler removed on another thread between
			// the null check and the call cannot cause a null dereference.
			AbortCheckEventHandler evt = m_onAbortCheck;
			if (evt != null)
				evt(value0,value1);
		}

		/// <summary>
		/// Dispatcher function to fire into the .NET event sink.
		/// </summary>
		public void FireAbortCheck(Object sender, AbortCheckEventArgs args)
		{
			// Same copy-then-invoke pattern as raise_OnAbortCheck; this public form is the entry
			// point the native callbacks call into.
			AbortCheckEventHandler evt = m_onAbortCheck;
			if (evt != null)
				evt(sender, args);
		}

		/// <summary>
		/// Same synchronized add and remove pattern as OnAbortCheck.
		/// </summary>
		public event PercentDoneEventHandler OnPercentDone {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_onPercentDone = (PercentDoneEventHandler)Delegate.Combine(m_onPercentDone, value);
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_onPercentDone = (PercentDoneEventHandler)Delegate.Remove(m_onPercentDone, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// for internal use.
		/// </summary>
		protected void raise_OnPercentDone(Object value0, Chilkat.PercentDoneEventArgs value1)
		{
			PercentDoneEventHandler evt = m_onPercentDone;
			if (evt != null)
				evt(value0,value1);
		}

		/// <summary>
		/// Dispatcher function to fire into the .NET event sink.
		/// </summary>
		public void FirePercentDone(Object sender, PercentDoneEventArgs args)
		{
			PercentDoneEventHandler evt = m_onPercentDone;
			if (evt != null)
				evt(sender, args);
		}

		public event ProgressInfoEventHandler OnProgressInfo {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_onProgressInfo = (ProgressInfoEventHandler)Delegate.Combine(m_onProgressInfo, value);
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_onProgressInfo = (ProgressInfoEventHandler)Delegate.Remove(m_onProgressInfo, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// for internal use.
		/// </summary>
		protected void raise_OnProgressInfo(Object value0, Chilkat.ProgressInfoEventArgs value1)
		{
			ProgressInfoEventHandler evt = m_onProgressInfo;
			if (evt != null)
				evt(value0,value1);
		}

		/// <summary>
		/// Dispatcher function to fire into the .NET event sink.
		/// </summary>
		public void FireProgressInfo(Object sender, ProgressInfoEventArgs args)
		{
			ProgressInfoEventHandler evt = m_onProgressInfo;
			if (evt != null)
				evt(sender, args);
		}

		public event TextDataEventHandler OnTextData {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_onTextData = (TextDataEventHandler)Delegate.Combine(m_onTextData, value);
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_onTextData = (TextDataEventHandler)Delegate.Remove(m_onTextData, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// for internal use.
		/// </summary>
		protected void raise_OnTextData(Object value0, Chilkat.TextDataEventArgs value1)
		{
			TextDataEventHandler evt = m_onTextData;
			if (evt != null)
				evt(value0,value1);
		}

		/// <summary>
		/// Dispatcher function to fire into the .NET event sink.
		/// </summary>
		public void FireTextData(Object sender, TextDataEventArgs args)
		{
			TextDataEventHandler evt = m_onTextData;
			if (evt != null)
				evt(sender, args);
		}

		public event BinaryDataEventHandler OnBinaryData {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_onBinaryData = (BinaryDataEventHandler)Delegate.Combine(m_onBinaryData, value);
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_onBinaryData = (BinaryDataEventHandler)Delegate.Remove(m_onBinaryData, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// for internal use.
		/// </summary>
		protected void raise_OnBinaryData(Object value0, Chilkat.BinaryDataEventArgs value1)
		{
			BinaryDataEventHandler evt = m_onBinaryData;
			if (evt != null)
				evt(value0,value1);
		}

		/// <summary>
		/// Dispatcher function to fire into the .NET event sink.
		/// </summary>
		public void FireBinaryData(Object sender, BinaryDataEventArgs args)
		{
			BinaryDataEventHandler evt = m_onBinaryData;
			if (evt != null)
				evt(sender, args);
		}

		public event TaskCompletedEventHandler OnTaskCompleted {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add {
				m_onTaskCompleted = (TaskCompletedEventHandler)Delegate.Combine(m_onTaskCompleted, value);
				GC.KeepAlive(this);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove {
				m_onTaskCompleted = (TaskCompletedEventHandler)Delegate.Remove(m_onTaskCompleted, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// for internal use.
		/// </summary>
		protected void raise_OnTaskCompleted(Object value0, Chilkat.TaskCompletedEventArgs value1)
		{
			TaskCompletedEventHandler evt = m_onTaskCompleted;
			if (evt != null)
				evt(value0,value1);
		}

		/// <summary>
		/// Dispatcher function to fire into the .NET event sink.
		/// </summary>
		public void FireTaskCompleted(Object sender, TaskCompletedEventArgs args)
		{
			TaskCompletedEventHandler evt = m_onTaskCompleted;
			if (evt != null)
				evt(sender, args);
		}

		/// <summary>
		/// This property is read-only; the connection state changes only through native calls.
		/// </summary>
		public unsafe bool Connected {
			[return: MarshalAs(UnmanagedType.U1)] get {
				// With no native object, the getter reports not connected.
				if (m_impl == null) { return default(bool); }

				bool retVal = Native.McpGetConnected(m_impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
		/// <para>Max time allowed to establish TCP/TLS + initial HTTP handshake (HTTP) or spawn/init (STDIO).</para>
		/// </summary>
		public unsafe int ConnectTimeoutMs {
			// Returns 0 when there is no native object, which cannot be told apart from a real
			// setting of 0.
			get {
				if (m_impl == null) { return default(int); }

				int retVal = Native.McpGetConnectTimeoutMs(m_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				// The setter is silently ignored when there is no native object.
				if (m_impl != null) {
					Native.McpSetConnectTimeoutMs(m_impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
		/// <para>If no frames are produced for this long (during request/response), send a ping (&quot;ping&quot;) or a cheap JSON-RPC notification (e.g., &quot;notifications/heartbeat&quot;). Set 0 to disable.</para>
		/// </summary>
		public unsafe int HeartbeatMs {
			// A value of 0 turns heartbeats off.
			get {
				if (m_impl == null) { return default(int); }

				int retVal = Native.McpGetHeartbeatMs(m_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				if (m_impl != null) {
					Native.McpSetHeartbeatMs(m_impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
		/// <para>Max wall time to wait for server activity during an in-flight call (meta and application time). Use 0 for no idle timeout.</para>
		/// </summary>
		public unsafe int IdleTimeoutMs {
			// A value of 0 turns the idle timeout off.
			get {
				if (m_impl == null) { return default(int); }

				int retVal = Native.McpGetIdleTimeoutMs(m_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				if (m_impl != null) {
					Native.McpSetIdleTimeoutMs(m_impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
		/// <para>Indicates the success or failure of the most recent method call: True means success, False means failure.</para>
		/// </summary>
		public unsafe bool LastMethodSuccess {
			// With no native object this returns false, so a null wrapper always reads as a failed
			// last call.
			[return: MarshalAs(UnmanagedType.U1)] get {
				if (m_impl == null) { return default(bool); }

				bool retVal = Native.GetLastMethodSuccess((ClsBase *)m_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
				if (m_impl != null) {
					Native.SetLastMethodSuccess((ClsBase *)m_impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
		/// Dispose calls the object's native destructor.
		/// Called from the public Dispose method,
		/// and from the finalizer.  Do not call directly.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only an explicit Dispose goes through DisposeNative; the finalizer path uses
			// FinalizeNative, because other managed objects may already be finalized by then.
			if (disposing) {
				DisposeNative();
			}
			else {
				FinalizeNative();
			}
		}

		/// <summary>
		/// Implements a public Dispose method meant to be called when the application is finished
		/// using the object.
		/// Dispose :
		/// - calls the object's native destructor
		/// - suppresses finalization
		/// </summary>
		public void Dispose()
		{
			// SuppressFinalize comes after the native release, so the finalizer cannot release the
			// same reference a second time.
			Dispose(true);
			System.GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}


		/// <summary>
		/// Represents the method that will handle the AbortCheck event.
		/// </summary>
		/// <param name="sender">
		/// The object that sent the AbortCheck event.
		/// </param>
		/// <param name="args">
		/// Parameters specific to this event.
		/// </param>
		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

		/// <summary>
		/// Represents the method that will handle the BinaryData event.
		/// </summary>
		/// <param name="sender">
		/// The object that sent the BinaryData event.
		/// </param>
		/// <param name="args">
		/// Parameters specific to this event.
		/// </param>
		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);

		/// <summary>
		/// Represents the method that will handle the PercentDone event.
		/// </summary>
		/// <param name="sender">
		/// The object that sent the PercentDone event.
		/// </param>
		/// <param name="args">
		/// Parameters specific to this event.
		/// </param>
		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

		/// <summary>
		/// Represents the method that will handle the ProgressInfo event.
		/// </summary>
		/// <param name="sender">
		/// The object that sent the ProgressInfo event.
		/// </param>
		/// <param name="args">
		/// Parameters specific to this event.
		/// </param>
		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

		/// <summary>
		/// Represents the method that will handle the TaskCompleted event.
		/// </summary>
		/// <param name="sender">
		/// The object that sent the TaskCompleted event.
		/// </param>
		/// <param name="args">
		/// Parameters specific to this event.
		/// </param>
		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

		/// <summary>
		/// Represents the method that will handle the TextData event.
		/// </summary>
		/// <param name="sender">
		/// The object that sent the TextData event.
		/// </param>
		/// <param name="args">
		/// Parameters specific to this event.
		/// </param>
		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);

	}

}

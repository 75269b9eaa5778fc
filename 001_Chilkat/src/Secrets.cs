/*
 * Wraps a native object held as an IntPtr handle and exposes three boolean settings as properties,
 * each forwarding its read or write to a native entry point imported under the "__Internal"
 * library name. The handle either comes from the caller or is made by CreateImpl, and a non-zero
 * handle goes through AddRef before any property is used. Every property tests the handle first,
 * so a zero handle reads as false and writes are dropped. Dispose releases through DestroyImpl and
 * turns off finalization, while the finalizer reaches FinalizeImpl through Dispose(false). Outside
 * code raises the six events through the Fire methods.
 */
using System;
using System.Timers;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Chilkat {
#pragma warning disable 1591

	public partial class Secrets  : IDisposable
	{
		private object m_lockImpl;
		/// <summary>
		/// Native handle shared by every property and by getImpl; IntPtr.Zero means there is no
		/// native object, and each accessor checks for it before calling out.
		/// </summary>
		private IntPtr m_impl;

		/// <summary>
		/// Wraps a handle that already exists; a null pointer leaves m_impl at zero, so AddRef is
		/// skipped and every property falls back to its default.
		/// </summary>
		public unsafe Secrets(void* impl)
		{
			m_impl = (IntPtr)impl;
			m_lockImpl = new object();
			if (m_impl != IntPtr.Zero) AddRef(m_impl);
			// Each construction writes the same fixed value to a static on NativeChilkatSecrets,
			// so the order in which wrappers are created does not change what is stored.
			NativeChilkatSecrets.ComponentTag = 864;
			// Keeps this instance reachable until the constructor has finished with the handle, so
			// collection cannot start while setup is still in progress.
			GC.KeepAlive(this);
		}

		public Secrets()
		{
			m_lockImpl = new object();
			// If CreateImpl returns zero, the object still constructs but does nothing: getters
			// return false and setters are ignored.
			m_impl = CreateImpl();
			if (m_impl != IntPtr.Zero) AddRef(m_impl);
			NativeChilkatSecrets.ComponentTag = 864;
			GC.KeepAlive(this);
		}

		// Call dispose to dispose of the native resources.
		public void Dispose()
		{
			// DestroyImpl runs first; SuppressFinalize then keeps the finalizer from also calling
			// Dispose(false) and reaching FinalizeImpl for the same object.
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
		{
			// true comes only from the public Dispose and false only from the finalizer, so each
			// path releases through its own method.
			if (disposing)
			{
				DestroyImpl();
			}
			else {
				FinalizeImpl();
			}
		}

		/// <summary>
		/// Returns the handle exactly as stored, with no AddRef of its own; a zero handle comes
		/// back as a null pointer.
		/// </summary>
		public unsafe void* getImpl()
		{
			return m_impl;
		}

		public bool EnableEvents {
			get { return true; }
			set {  } // setting is ignored.
		}
		/// <summary>
		/// Copies the delegate into a local before the null test, so an unsubscribe on another
		/// thread between the test and the call cannot leave a null to invoke; sender is passed on
		/// as given and is not replaced by this.
		/// </summary>
		public void FireAbortCheck(object sender, AbortCheckEventArgs args)
		{
			AbortCheckEventHandler handler;
			handler = this.OnAbortCheck;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		public void FirePercentDone(object sender, PercentDoneEventArgs args)
		{
			PercentDoneEventHandler handler;
			handler = this.OnPercentDone;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
		{
			ProgressInfoEventHandler handler;
			handler = this.OnProgressInfo;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		public void FireTextData(object sender, TextDataEventArgs args)
		{
			TextDataEventHandler handler;
			handler = this.OnTextData;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		public void FireBinaryData(object sender, BinaryDataEventArgs args)
		{
			BinaryDataEventHandler handler;
			handler = this.OnBinaryData;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
		{
			TaskCompletedEventHandler handler;
			handler = this.OnTaskCompleted;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

		public event AbortCheckEventHandler OnAbortCheck;
		public event PercentDoneEventHandler OnPercentDone;
		public event ProgressInfoEventHandler OnProgressInfo;
		public event TextDataEventHandler OnTextData;
		public event BinaryDataEventHandler OnBinaryData;
		public event TaskCompletedEventHandler OnTaskCompleted;

		/// <summary>
		/// On a zero handle the getter returns false and the setter does nothing; KeepAlive after
		/// the native call keeps the finalizer from running until that call has returned.
		/// </summary>
		public bool AutoSplit
		{
			get {
				if (m_impl == IntPtr.Zero) return false;
				bool retval = GetAutoSplit(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
			set {
				if (m_impl == IntPtr.Zero) return;
				SetAutoSplit(m_impl, value);
				GC.KeepAlive(this);
			}
		}
		public bool Compression
		{
			get {
				if (m_impl == IntPtr.Zero) return false;
				bool retval = GetCompression(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
			set {
				if (m_impl == IntPtr.Zero) return;
				SetCompression(m_impl, value);
				GC.KeepAlive(this);
			}
		}
		public bool LastMethodSuccess
		{
			get {
				if (m_impl == IntPtr.Zero) return false;
				bool retval = GetLastMethodSuccess(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
			set {
				if (m_impl == IntPtr.Zero) return;
				SetLastMethodSuccess(m_impl, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Runs only if Dispose was never called, because Dispose suppresses finalization.
		/// </summary>
		~Secrets()
		{
			Dispose(false);
		}

		/// <summary>
		/// MarshalAs I1 reads the returned bool as a single byte, matching a one-byte native bool
		/// instead of the four-byte default.
		/// </summary>
		[DllImport("__Internal", EntryPoint="gnr", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool GetAutoSplit(
			[In] IntPtr objPtr);

		[DllImport("__Internal", EntryPoint="gnq", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool SetAutoSplit(
			[In] IntPtr objPtr,
			[In, MarshalAs(UnmanagedType.I1)]
			bool value);

		[DllImport("__Internal", EntryPoint="gnp", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool GetCompression(
			[In] IntPtr objPtr);

		[DllImport("__Internal", EntryPoint="gno", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool SetCompression(
			[In] IntPtr objPtr,
			[In, MarshalAs(UnmanagedType.I1)]
			bool value);

		[DllImport("__Internal", EntryPoint="atf", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool GetLastMethodSuccess(
			[In] IntPtr objPtr);

		[DllImport("__Internal", EntryPoint="ate", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool SetLastMethodSuccess(
			[In] IntPtr objPtr,
			[In, MarshalAs(UnmanagedType.I1)]
			bool value);

		/// <summary>
		/// Returns the new handle or zero, and the default constructor checks for zero before
		/// calling AddRef.
		/// </summary>
		[DllImport("__Internal", EntryPoint="gns", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private extern static IntPtr CreateImpl();

		[DllImport("__Internal", EntryPoint="auf", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private extern static void AddRef(
			[In] IntPtr objPtr);
	}

#pragma warning restore 1591

}

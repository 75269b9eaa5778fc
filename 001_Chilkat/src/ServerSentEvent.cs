/*
 * Wraps a native object held as an IntPtr handle and exposes LastMethodSuccess and a read-only
 * Retry count, forwarding each access to entry points in the ChilkatMono2 library. Construction,
 * AddRef, disposal and the zero-handle defaults follow the same steps as Secrets: a zero handle
 * reads as false or 0, and writes are dropped.
 */
using System;
using System.Timers;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Chilkat {
#pragma warning disable 1591

	public partial class ServerSentEvent  : IDisposable
	{
		private object m_lockImpl;
		private IntPtr m_impl;

		public unsafe ServerSentEvent(void* impl)
		{
			m_impl = (IntPtr)impl;
			m_lockImpl = new object();
			if (m_impl != IntPtr.Zero) AddRef(m_impl);
			// Writes the same fixed value to the NativeChilkatSecrets static that the Secrets
			// constructors set.
			NativeChilkatSecrets.ComponentTag = 864;
			GC.KeepAlive(this);
		}

		public ServerSentEvent()
		{
			m_lockImpl = new object();
			m_impl = CreateImpl();
			if (m_impl != IntPtr.Zero) AddRef(m_impl);
			NativeChilkatSecrets.ComponentTag = 864;
			GC.KeepAlive(this);
		}

		// Call dispose to dispose of the native resources.
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
		{
			if (disposing)
			{
				DestroyImpl();
			}
			else {
				FinalizeImpl();
			}
		}

		public unsafe void* getImpl()
		{
			return m_impl;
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
		/// Read-only; it returns 0 both for a zero handle and when the native side reports 0, so
		/// the two cases cannot be told apart here.
		/// </summary>
		public Int32 Retry
		{
			get {
				if (m_impl == IntPtr.Zero) return 0;
				Int32 retval = GetRetry(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
		}

		~ServerSentEvent()
		{
			Dispose(false);
		}

		/// <summary>
		/// Uses the same entry-point names as the LastMethodSuccess imports in Secrets, but these
		/// are resolved from ChilkatMono2 and not from __Internal.
		/// </summary>
		[DllImport("ChilkatMono2", EntryPoint="atf", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool GetLastMethodSuccess(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="ate", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool SetLastMethodSuccess(
			[In] IntPtr objPtr,
			[In, MarshalAs(UnmanagedType.I1)]
			bool value);

		[DllImport("ChilkatMono2", EntryPoint="goh", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private extern static Int32 GetRetry(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="gol", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private extern static IntPtr CreateImpl();

		[DllImport("ChilkatMono2", EntryPoint="auf", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private extern static void AddRef(
			[In] IntPtr objPtr);
	}

#pragma warning restore 1591

}

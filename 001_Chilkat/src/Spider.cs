/*
 * Wraps a native object held as an IntPtr handle and exposes its settings and counters as
 * properties, each forwarding to an entry point in the ChilkatMono2 library. Every accessor reads
 * m_impl first, so a zero handle gives false or 0 and drops writes. Each accessor calls
 * GC.KeepAlive after the native call, so the finalizer cannot run until that call returns. Int32
 * values pass straight through, except MaxResponseSize, which the native side holds as unsigned.
 * Dispose goes to DestroyImpl and suppresses finalization, the finalizer goes to FinalizeImpl, and
 * outside code raises the six events through the Fire methods.
 */
using System;
using System.Timers;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Chilkat {
#pragma warning disable 1591

	public partial class Spider  : IDisposable
	{
		private object m_lockImpl;
		/// <summary>
		/// Native handle read by every accessor and by getImpl; zero means there is no native
		/// object to call.
		/// </summary>
		private IntPtr m_impl;

		// Call dispose to dispose of the native resources.
		public void Dispose()
		{
			// DestroyImpl runs through Dispose(true); SuppressFinalize then stops the finalizer
			// from later calling FinalizeImpl for the same object.
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Virtual, so a subclass can add its own release steps and then call this one with the
		/// same flag.
		/// </summary>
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

		/// <summary>
		/// Always reports true and discards writes, so events cannot be switched off through this
		/// property.
		/// </summary>
		public bool EnableEvents {
			get { return true; }
			set {  } // setting is ignored.
		}
		/// <summary>
		/// Copies the event into a local before testing it, so a handler removed on another thread
		/// between the check and the call cannot cause a null invocation; sender and args are
		/// forwarded unchanged.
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

		/// <summary>
		/// Uses the same copy-then-test steps, and with no subscribers the call does nothing.
		/// </summary>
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

		/// <summary>
		/// Raises OnTaskCompleted with the caller's sender and args, and does nothing when no
		/// handler is attached.
		/// </summary>
		public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
		{
			TaskCompletedEventHandler handler;
			handler = this.OnTaskCompleted;
			if (handler != null)
			{
				handler(sender, args);
			}
		}

		/// <summary>
		/// These delegate types are nested in Spider, so they are distinct types from the
		/// like-named ones nested in Secrets even though their signatures match.
		/// </summary>
		public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
		public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
		public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
		public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
		public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
		public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

		/// <summary>
		/// Field-like events whose add and remove accessors come from the compiler; the Fire
		/// methods above are the only shown code that invokes them.
		/// </summary>
		public event AbortCheckEventHandler OnAbortCheck;
		public event PercentDoneEventHandler OnPercentDone;
		public event ProgressInfoEventHandler OnProgressInfo;
		public event TextDataEventHandler OnTextData;
		public event BinaryDataEventHandler OnBinaryData;
		public event TaskCompletedEventHandler OnTaskCompleted;

		/// <summary>
		/// Each read or write is a fresh native call with no caching on this side, so a value read
		/// back reflects whatever the native object holds at that moment.
		/// </summary>
		public bool AvoidHttps
		{
			get {
				if (m_impl == IntPtr.Zero) return false;
				bool retval = GetAvoidHttps(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
			set {
				if (m_impl == IntPtr.Zero) return;
				SetAvoidHttps(m_impl, value);
				GC.KeepAlive(this);
			}
		}
		public bool ChopAtQuery
		{
			get {
				if (m_impl == IntPtr.Zero) return false;
				bool retval = GetChopAtQuery(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
			set {
				if (m_impl == IntPtr.Zero) return;
				SetChopAtQuery(m_impl, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Passed to native code as a four-byte signed integer with no range check here, so
		/// negative values arrive unchanged.
		/// </summary>
		public Int32 ConnectTimeout
		{
			get {
				if (m_impl == IntPtr.Zero) return 0;
				Int32 retval = GetConnectTimeout(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
			set {
				if (m_impl == IntPtr.Zero) return;
				SetConnectTimeout(m_impl, value);
				GC.KeepAlive(this);
			}
		}
		public bool FetchFromCache
		{
			get {
				if (m_impl == IntPtr.Zero) return false;
				bool retval = GetFetchFromCache(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
			set {
				if (m_impl == IntPtr.Zero) return;
				SetFetchFromCache(m_impl, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Read-only flag; there is no setter import for it, and a zero handle reads as false.
		/// </summary>
		public bool LastFromCache
		{
			get {
				if (m_impl == IntPtr.Zero) return false;
				bool retval = GetLastFromCache(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
		}
		/// <summary>
		/// Exposed as Int32 but held natively as UInt32, so the accessors reinterpret the sign in
		/// each direction.
		/// </summary>
		public Int32 MaxResponseSize
		{
			get {
				if (m_impl == IntPtr.Zero) return 0;
				UInt32 retval = GetMaxResponseSize(m_impl);
				GC.KeepAlive(this);
				// In the default unchecked context the cast wraps: a native 3000000000 comes back
				// as -1294967296, and 4294967295 comes back as -1.
				return (Int32)retval;
			}
			set {
				if (m_impl == IntPtr.Zero) return;
				// Reverse wrap: writing -1 stores 4294967295, and any non-negative Int32 passes
				// through unchanged.
				SetMaxResponseSize(m_impl, (UInt32)value);
				GC.KeepAlive(this);
			}
		}
		public Int32 MaxUrlLen
		{
			get {
				if (m_impl == IntPtr.Zero) return 0;
				Int32 retval = GetMaxUrlLen(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
			set {
				if (m_impl == IntPtr.Zero) return;
				SetMaxUrlLen(m_impl, value);
				GC.KeepAlive(this);
			}
		}
		public Int32 NumAvoidPatterns
		{
			get {
				if (m_impl == IntPtr.Zero) return 0;
				Int32 retval = GetNumAvoidPatterns(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
		}
		/// <summary>
		/// NumAvoidPatterns, NumFailed, NumOutboundLinks, NumSpidered and NumUnspidered are all
		/// read-only; each read is a separate native call, so two reads can differ if the native
		/// object changes in between.
		/// </summary>
		public Int32 NumFailed
		{
			get {
				if (m_impl == IntPtr.Zero) return 0;
				Int32 retval = GetNumFailed(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
		}
		public Int32 NumOutboundLinks
		{
			get {
				if (m_impl == IntPtr.Zero) return 0;
				Int32 retval = GetNumOutboundLinks(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
		}
		public Int32 NumSpidered
		{
			get {
				if (m_impl == IntPtr.Zero) return 0;
				Int32 retval = GetNumSpidered(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
		}
		public Int32 NumUnspidered
		{
			get {
				if (m_impl == IntPtr.Zero) return 0;
				Int32 retval = GetNumUnspidered(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
		}
		public bool PreferIpv6
		{
			get {
				if (m_impl == IntPtr.Zero) return false;
				bool retval = GetPreferIpv6(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
			set {
				if (m_impl == IntPtr.Zero) return;
				SetPreferIpv6(m_impl, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// No range check on either side of the call; any Int32, including values outside the usual
		/// port range, is passed through as given.
		/// </summary>
		public Int32 ProxyPort
		{
			get {
				if (m_impl == IntPtr.Zero) return 0;
				Int32 retval = GetProxyPort(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
			set {
				if (m_impl == IntPtr.Zero) return;
				SetProxyPort(m_impl, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Like ConnectTimeout, sent as a signed four-byte value with no validation in this
		/// wrapper.
		/// </summary>
		public Int32 ReadTimeout
		{
			get {
				if (m_impl == IntPtr.Zero) return 0;
				Int32 retval = GetReadTimeout(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
			set {
				if (m_impl == IntPtr.Zero) return;
				SetReadTimeout(m_impl, value);
				GC.KeepAlive(this);
			}
		}
		public bool UpdateCache
		{
			get {
				if (m_impl == IntPtr.Zero) return false;
				bool retval = GetUpdateCache(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
			set {
				if (m_impl == IntPtr.Zero) return;
				SetUpdateCache(m_impl, value);
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Read-only; it reads as false both on a zero handle and when native code reports no
		/// redirect.
		/// </summary>
		public bool WasRedirected
		{
			get {
				if (m_impl == IntPtr.Zero) return false;
				bool retval = GetWasRedirected(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
		}
		/// <summary>
		/// One of the few integer settings with both a getter and a setter, forwarded without any
		/// change.
		/// </summary>
		public Int32 WindDownCount
		{
			get {
				if (m_impl == IntPtr.Zero) return 0;
				Int32 retval = GetWindDownCount(m_impl);
				GC.KeepAlive(this);
				return retval;
			}
			set {
				if (m_impl == IntPtr.Zero) return;
				SetWindDownCount(m_impl, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Runs only when Dispose was not called, because Dispose suppresses finalization.
		/// </summary>
		~Spider()
		{
			Dispose(false);
		}

		/// <summary>
		/// Cdecl means the caller clears the arguments from the stack; CharSet has no effect here
		/// because none of these signatures passes a string.
		/// </summary>
		[DllImport("ChilkatMono2", EntryPoint="gvk", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool GetAvoidHttps(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="gvj", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool SetAvoidHttps(
			[In] IntPtr objPtr,
			[In, MarshalAs(UnmanagedType.I1)]
			bool value);

		[DllImport("ChilkatMono2", EntryPoint="gvg", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool GetChopAtQuery(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="gvf", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool SetChopAtQuery(
			[In] IntPtr objPtr,
			[In, MarshalAs(UnmanagedType.I1)]
			bool value);

		/// <summary>
		/// The Int32 return needs no MarshalAs, and the paired setter marshals its value as I4,
		/// which has the same four-byte signed layout.
		/// </summary>
		[DllImport("ChilkatMono2", EntryPoint="ddv", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private extern static Int32 GetConnectTimeout(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="ddu", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool SetConnectTimeout(
			[In] IntPtr objPtr,
			[In, MarshalAs(UnmanagedType.I4)]
			Int32 value);

		[DllImport("ChilkatMono2", EntryPoint="dsm", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool GetFetchFromCache(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="dsl", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool SetFetchFromCache(
			[In] IntPtr objPtr,
			[In, MarshalAs(UnmanagedType.I1)]
			bool value);

		[DllImport("ChilkatMono2", EntryPoint="gvd", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool GetLastFromCache(
			[In] IntPtr objPtr);

		/// <summary>
		/// Both the getter and the setter use UInt32, so the property casts are the only place
		/// where the sign is reinterpreted.
		/// </summary>
		[DllImport("ChilkatMono2", EntryPoint="drh", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private extern static UInt32 GetMaxResponseSize(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="drg", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool SetMaxResponseSize(
			[In] IntPtr objPtr,
			[In, MarshalAs(UnmanagedType.U4)]
			UInt32 value);

		[DllImport("ChilkatMono2", EntryPoint="drf", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private extern static Int32 GetMaxUrlLen(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="dre", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool SetMaxUrlLen(
			[In] IntPtr objPtr,
			[In, MarshalAs(UnmanagedType.I4)]
			Int32 value);

		/// <summary>
		/// Only getters are imported for the counters, which matches their read-only properties.
		/// </summary>
		[DllImport("ChilkatMono2", EntryPoint="guw", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private extern static Int32 GetNumAvoidPatterns(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="guv", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private extern static Int32 GetNumFailed(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="guu", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private extern static Int32 GetNumOutboundLinks(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="gut", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private extern static Int32 GetNumSpidered(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="gus", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private extern static Int32 GetNumUnspidered(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="dbp", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool GetPreferIpv6(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="dbo", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool SetPreferIpv6(
			[In] IntPtr objPtr,
			[In, MarshalAs(UnmanagedType.I1)]
			bool value);

		[DllImport("ChilkatMono2", EntryPoint="dpi", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private extern static Int32 GetProxyPort(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="dph", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool SetProxyPort(
			[In] IntPtr objPtr,
			[In, MarshalAs(UnmanagedType.I4)]
			Int32 value);

		[DllImport("ChilkatMono2", EntryPoint="dpg", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private extern static Int32 GetReadTimeout(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="dpf", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool SetReadTimeout(
			[In] IntPtr objPtr,
			[In, MarshalAs(UnmanagedType.I4)]
			Int32 value);

		[DllImport("ChilkatMono2", EntryPoint="doj", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool GetUpdateCache(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="doi", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool SetUpdateCache(
			[In] IntPtr objPtr,
			[In, MarshalAs(UnmanagedType.I1)]
			bool value);

		[DllImport("ChilkatMono2", EntryPoint="doe", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool GetWasRedirected(
			[In] IntPtr objPtr);

		/// <summary>
		/// Getter and setter for WindDownCount, both using a four-byte signed integer.
		/// </summary>
		[DllImport("ChilkatMono2", EntryPoint="gur", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		private extern static Int32 GetWindDownCount(
			[In] IntPtr objPtr);

		[DllImport("ChilkatMono2", EntryPoint="guq", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		private extern static bool SetWindDownCount(
			[In] IntPtr objPtr,
			[In, MarshalAs(UnmanagedType.I4)]
			Int32 value);
	}

#pragma warning restore 1591

}

/*
 * Holds a native date-time value behind the m_impl pointer and converts it to and from .NET
 * DateTime ticks, DOS dates, OLE dates, 32- and 64-bit Unix times, NTP time and DtObj wrappers.
 * Each member returns false, 0, 0.0 or null when the pointer is null. Otherwise it forwards to one
 * P/Invoke export and then calls GC.KeepAlive, so the wrapper cannot be finalized mid-call. The
 * bLocal flag given to the setters and getters is passed to native code unchanged. Dispose or the
 * finalizer releases the handle through CkDateTime_Dispose and nulls it, after which every member
 * returns its default.
 */
namespace Chilkat {
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

public class CkDateTime : IDisposable
	{
	    [DllImport("chilkat_9_5_0")]
	    [return: MarshalAs(UnmanagedType.U1)]
	    private unsafe static extern bool CkDateTime_AddDays(void *objHandle, int numDays);
	    [DllImport("chilkat_9_5_0")]
	    [return: MarshalAs(UnmanagedType.U1)]
	    private unsafe static extern bool CkDateTime_SetFromDateTimeTicks(void *objHandle, [MarshalAs(UnmanagedType.U1)] bool bLocal, long ticks);
	    [DllImport("chilkat_9_5_0")]
	    [return: MarshalAs(UnmanagedType.U1)]
	    private unsafe static extern bool CkDateTime_SetFromDosDate(void *objHandle, [MarshalAs(UnmanagedType.U1)] bool bLocal, uint t);
	    [DllImport("chilkat_9_5_0")]
	    [return: MarshalAs(UnmanagedType.U1)]
	    private unsafe static extern bool CkDateTime_SetFromOleDate(void *objHandle, [MarshalAs(UnmanagedType.U1)] bool bLocal, double dt);
	    [DllImport("chilkat_9_5_0")]
	    [return: MarshalAs(UnmanagedType.U1)]
	    private unsafe static extern bool CkDateTime_SetFromUnixTime64(void *objHandle, [MarshalAs(UnmanagedType.U1)] bool bLocal, long t);
	    [DllImport("chilkat_9_5_0")]
	    [return: MarshalAs(UnmanagedType.U1)]
	    private unsafe static extern bool CkDateTime_SetFromUnixTime(void *objHandle, [MarshalAs(UnmanagedType.U1)] bool bLocal, int t);
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern long CkDateTime_GetAsDateTimeTicks(void *objHandle, [MarshalAs(UnmanagedType.U1)] bool bLocal);
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern uint CkDateTime_GetAsDosDate(void *objHandle, [MarshalAs(UnmanagedType.U1)] bool bLocal);
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern double CkDateTime_GetAsOleDate(void *objHandle, [MarshalAs(UnmanagedType.U1)] bool bLocal);
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern long CkDateTime_GetAsUnixTime64(void *objHandle, [MarshalAs(UnmanagedType.U1)] bool bLocal);
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern int CkDateTime_GetAsUnixTime(void *objHandle, [MarshalAs(UnmanagedType.U1)] bool bLocal);
	    [DllImport("chilkat_9_5_0")]
	    [return: MarshalAs(UnmanagedType.U1)]
	    private unsafe static extern bool CkDateTime_SetFromCurrentSystemTime(void *objHandle);
	    [DllImport("chilkat_9_5_0")]
	    [return: MarshalAs(UnmanagedType.U1)]
	    private unsafe static extern bool CkDateTime_SetFromNtpTime(void *objHandle, int t);
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern int CkDateTime_IsDst(void *objHandle);
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern int CkDateTime_UtcOffset(void *objHandle);
	    [DllImport("chilkat_9_5_0")]
	    [return: MarshalAs(UnmanagedType.U1)]
	    private unsafe static extern bool CkDateTime_GetDtObj(void *objHandle, [MarshalAs(UnmanagedType.U1)] bool bLocal, void *dtObj);
	    [DllImport("chilkat_9_5_0")]
	    [return: MarshalAs(UnmanagedType.U1)]
	    private unsafe static extern bool CkDateTime_SetFromDtObj(void *objHandle, void *dtObj);
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern void CkDateTime_ToDtObj(void *objHandle, [MarshalAs(UnmanagedType.U1)] bool bLocal, void *dtObj);
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern void *CkDateTime_Create();
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern void CkDateTime_Dispose(void *objHandle);
	    [DllImport("chilkat_9_5_0")]
	    private unsafe static extern void *CkDtObj_Create();

	    /// <summary>
	    /// Native date-time handle. It is null if creation returned null or after release.
	    /// </summary>
	    private unsafe void *m_impl;
	    /// <summary>
	    /// Takes impl as is and does not call CkDateTime_Create. The handle is still passed to
	    /// CkDateTime_Dispose when this wrapper is disposed or finalized.
	    /// </summary>
	    public unsafe CkDateTime(void *impl)
		{
		m_impl = impl;
		}

	    public unsafe CkDateTime()
		{
		// If Create returns null, the wrapper stays empty and every member returns its default.
		m_impl = CkDateTime_Create();
chilkat.ChilkatEnvironment.LastObject = 864;
		GC.KeepAlive(this);
		}

	    /// <summary>
	    /// Both release paths do the same work. Nulling m_impl after CkDateTime_Dispose makes a
	    /// second call skip the release.
	    /// </summary>
	    private unsafe void InstanceDispose()
		{
		if (m_impl != null) {
			CkDateTime_Dispose(m_impl);
			m_impl = null;
			}
		}
	    private unsafe void InstanceFinal()
		{
		if (m_impl != null) {
			CkDateTime_Dispose(m_impl);
			m_impl = null;
			}
		}
//	Returns the impl pointer.

	    public unsafe void *getImpl()
		{
		// Returns the raw handle as stored. SetFromDtObj and ToDtObj read DtObj handles through
		// the same kind of accessor.
		return m_impl;
		}
	    // BEGIN PUBLIC INTERFACE

	    // ----------------------
	    // Methods
	    // ----------------------
	    [return: MarshalAs(UnmanagedType.U1)]
	    public unsafe bool AddDays(int numDays)
		{
		if (m_impl == null) {
			return false;
			}

		// numDays is passed unchanged, and the result is whatever the native call reports.
		bool retVal = CkDateTime_AddDays(m_impl, numDays);
		GC.KeepAlive(this);
		return retVal;
		}


	    [return: MarshalAs(UnmanagedType.U1)]
	    public unsafe bool SetFromDateTime([MarshalAs(UnmanagedType.U1)] bool bLocal, System.DateTime dt)
		{
		if (m_impl == null) {
			return false;
			}

		// DateTime.Ticks ignores dt.Kind, so a Utc-kind and a Local-kind value with the same clock
		// reading give the same ticks. Only bLocal tells the native side which one to assume.
		long ticks = dt.Ticks;
		bool success = CkDateTime_SetFromDateTimeTicks(m_impl,bLocal,ticks);
		GC.KeepAlive(this);
		return success;
		}


	    [return: MarshalAs(UnmanagedType.U1)]
	    public unsafe bool SetFromDateTimeTicks([MarshalAs(UnmanagedType.U1)] bool bLocal, long ticks)
		{
		if (m_impl == null) {
			return false;
			}

		// This is the same native call as SetFromDateTime, for callers that already hold a tick
		// count.
		bool retVal = CkDateTime_SetFromDateTimeTicks(m_impl, bLocal, ticks);
		GC.KeepAlive(this);
		return retVal;
		}


	    [return: MarshalAs(UnmanagedType.U1)]
	    public unsafe bool SetFromDosDate([MarshalAs(UnmanagedType.U1)] bool bLocal, uint t)
		{
		if (m_impl == null) {
			return false;
			}

		// t is the packed 32-bit DOS date/time value, passed through without unpacking.
		bool retVal = CkDateTime_SetFromDosDate(m_impl, bLocal, t);
		GC.KeepAlive(this);
		return retVal;
		}


	    [return: MarshalAs(UnmanagedType.U1)]
	    public unsafe bool SetFromOleDate([MarshalAs(UnmanagedType.U1)] bool bLocal, double dt)
		{
		if (m_impl == null) {
			return false;
			}

		bool retVal = CkDateTime_SetFromOleDate(m_impl, bLocal, dt);
		GC.KeepAlive(this);
		return retVal;
		}


	    [return: MarshalAs(UnmanagedType.U1)]
	    public unsafe bool SetFromUnixTime64([MarshalAs(UnmanagedType.U1)] bool bLocal, long t)
		{
		if (m_impl == null) {
			return false;
			}

		bool retVal = CkDateTime_SetFromUnixTime64(m_impl, bLocal, t);
		GC.KeepAlive(this);
		return retVal;
		}


	    [return: MarshalAs(UnmanagedType.U1)]
	    public unsafe bool SetFromUnixTime([MarshalAs(UnmanagedType.U1)] bool bLocal, int t)
		{
		if (m_impl == null) {
			return false;
			}

		// The 32-bit form takes an int, so it covers only times that fit in a signed 32-bit second
		// count. SetFromUnixTime64 takes a long for times outside that range.
		bool retVal = CkDateTime_SetFromUnixTime(m_impl, bLocal, t);
		GC.KeepAlive(this);
		return retVal;
		}


	    /// <summary>
	    /// Each getter returns 0 both for a missing handle and for a native result of 0, so a zero
	    /// alone cannot tell the two apart.
	    /// </summary>
	    public unsafe long GetAsDateTimeTicks([MarshalAs(UnmanagedType.U1)] bool bLocal)
		{
		if (m_impl == null) {
			return 0;
			}

		long retVal = CkDateTime_GetAsDateTimeTicks(m_impl, bLocal);
		GC.KeepAlive(this);
		return retVal;
		}


	    public unsafe uint GetAsDosDate([MarshalAs(UnmanagedType.U1)] bool bLocal)
		{
		if (m_impl == null) {
			return 0;
			}

		uint retVal = CkDateTime_GetAsDosDate(m_impl, bLocal);
		GC.KeepAlive(this);
		return retVal;
		}


	    public unsafe double GetAsOleDate([MarshalAs(UnmanagedType.U1)] bool bLocal)
		{
		if (m_impl == null) {
			return 0.0;
			}

		double retVal = CkDateTime_GetAsOleDate(m_impl, bLocal);
		GC.KeepAlive(this);
		return retVal;
		}


	    public unsafe long GetAsUnixTime64([MarshalAs(UnmanagedType.U1)] bool bLocal)
		{
		if (m_impl == null) {
			return 0;
			}

		long retVal = CkDateTime_GetAsUnixTime64(m_impl, bLocal);
		GC.KeepAlive(this);
		return retVal;
		}


	    public unsafe int GetAsUnixTime([MarshalAs(UnmanagedType.U1)] bool bLocal)
		{
		if (m_impl == null) {
			return 0;
			}

		// The int result limits this to times that fit in a signed 32-bit second count.
		// GetAsUnixTime64 returns the same reading as a long.
		int retVal = CkDateTime_GetAsUnixTime(m_impl, bLocal);
		GC.KeepAlive(this);
		return retVal;
		}



	    [return: MarshalAs(UnmanagedType.U1)]
	    public unsafe bool SetFromCurrentSystemTime()
		{
		if (m_impl == null) {
			return false;
			}

		// The value is taken from the clock on the native side, not from System.DateTime.
		bool retVal = CkDateTime_SetFromCurrentSystemTime(m_impl);
		GC.KeepAlive(this);
		return retVal;
		}


	    [return: MarshalAs(UnmanagedType.U1)]
	    public unsafe bool SetFromNtpTime(int t)
		{
		if (m_impl == null) {
			return false;
			}

		// The NTP value is an int passed unchanged, with no bLocal flag, unlike the other setters.
		bool retVal = CkDateTime_SetFromNtpTime(m_impl, t);
		GC.KeepAlive(this);
		return retVal;
		}


	    public unsafe DtObj GetDtObj([MarshalAs(UnmanagedType.U1)] bool bLocal)
		{
		if (m_impl == null) {
			return null;
			}

		// A fresh native DtObj is created for every call and handed to the returned wrapper. If
		// filling it fails, the wrapper is disposed and null is returned.
		void* retObj = CkDtObj_Create();
		// The fill result is checked only after the wrapper exists. A failed fill therefore still
		// hands the created object to a DtObj, whose Dispose releases it.
		bool filled = CkDateTime_GetDtObj(m_impl,bLocal,retObj);

		DtObj retVal = null;
		// If CkDtObj_Create returns null, null is returned whatever the fill reported.
		if (retObj != null) {
			retVal = new DtObj(retObj);
			if (!filled) {
				retVal.Dispose();
				retVal = null;
				}
			}
		GC.KeepAlive(this);
		return retVal;
		}


	    /// <summary>
	    /// Returns false when either handle is missing, else what the native call reports.
	    /// </summary>
	    [return: MarshalAs(UnmanagedType.U1)]
	    public unsafe bool SetFromDtObj(DtObj dtObj)
		{
		if (m_impl == null) {
			return false;
			}
		if (dtObj == null) {
			return false;
			}

		// The caller keeps ownership of dtObj. Only its raw handle is read here, and no reference
		// is added or released.
		void* inObj = dtObj.getImpl();
		// A DtObj with a null handle fails the call without reaching native code.
		if (inObj == null) {
			GC.KeepAlive(this);
			return false;
			}


		bool retVal = CkDateTime_SetFromDtObj(m_impl,inObj);

		GC.KeepAlive(this);
		return retVal;
		}


	    /// <summary>
	    /// Writes into a DtObj the caller supplies, whereas GetDtObj makes a new one. Because it
	    /// returns nothing, a missing handle on either side fails silently.
	    /// </summary>
	    public unsafe void ToDtObj([MarshalAs(UnmanagedType.U1)] bool bLocal, DtObj dtObj)
		{
		if (m_impl == null) {
			return;
			}
		if (dtObj == null) {
			return;
			}

		void* inObj = dtObj.getImpl();
		if (inObj == null) {
			GC.KeepAlive(this);
			return;
			}


		CkDateTime_ToDtObj(m_impl,bLocal,inObj);
		GC.KeepAlive(this);
		}

	    public unsafe int IsDst
		{
		get {
		if (m_impl == null) {
			return 0;
			}

			// The native int is returned as is rather than as a bool. 0 is also what an empty
			// wrapper gives.
			int retVal = CkDateTime_IsDst(m_impl);
			GC.KeepAlive(this);
			return retVal;
			}
		}

	    public unsafe int UtcOffset
		{
		get {
		if (m_impl == null) {
			return 0;
			}

			// The offset is passed through unchanged. The 0 for a missing handle matches a real
			// zero offset.
			int retVal = CkDateTime_UtcOffset(m_impl);
			GC.KeepAlive(this);
			return retVal;
			}
		}

	     // END PUBLIC INTERFACE
		 
	    [HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		// disposing is true when Dispose() calls this and false when the finalizer does. Both
		// paths release the handle the same way.
		if (disposing) {
			InstanceDispose();
			}
		else {
			InstanceFinal();
			}
		}

	    public void Dispose()
		{
		this.Dispose(true);
	   // SuppressFinalize skips the finalizer after an explicit Dispose. m_impl is already null by
	   // then anyway.
	   GC.SuppressFinalize(this);
		GC.KeepAlive(this);
		}

	    /// <summary>
	    /// Runs only if Dispose was never called. It releases the handle through InstanceFinal.
	    /// </summary>
	    ~CkDateTime()
		{
		this.Dispose(false);
		}

	}

}

/*
 * Wraps a native tunnel object held through the pointer m_impl and exposes its settings as
 * properties that forward to accessor functions in Chilkat.Module1. Each accessor reads m_impl
 * once, gives the type's default (or drops a set) when it is null, and otherwise calls the native
 * function, some with the pointer cast to _clsTcp* or _clsSocksClient*. It also holds six
 * multicast event fields; subscriptions are added and removed under a lock on the instance, and
 * the raise_ and Fire methods invoke a snapshot of the current list. Dispose(bool) routes explicit
 * disposal and finalization to different release steps.
 */
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	// CLASS: SshTunnel
	public partial class SshTunnel : IDisposable
	{
	private object m_lockImpl;
			/// <summary>
			/// Every property below checks this pointer for null before use, so a tunnel without a
			/// native object reads as 0 or false and ignores writes.
			/// </summary>
			unsafe private Chilkat.ClsSshTunnel *m_impl;
		
		/// <summary>
		/// Returns the same pointer the properties use, with no null check, so the result may be
		/// null.
		/// </summary>
		public unsafe void *getImpl()
		{
			return m_impl;
		}

		
	
		// EVENTS 


//	Declare delegate types.

public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
/// <summary>
/// Each handler type takes the sender and a typed args object, matching the Fire and raise_ methods
/// below.
/// </summary>
public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

//	Declare events.
AbortCheckEventHandler m_abortCheck;
/// <summary>
/// Each field is null until a handler is added, and becomes null again once the last handler is
/// removed.
/// </summary>
PercentDoneEventHandler m_percentDone;
ProgressInfoEventHandler m_progressInfo;
TextDataEventHandler m_textData;
BinaryDataEventHandler m_binaryData;
TaskCompletedEventHandler m_taskCompleted;

// Fire events.
		
public event AbortCheckEventHandler OnAbortCheck {
    // Synchronized takes a lock on this instance, so two threads adding at once cannot both read
    // the old list and lose one subscription.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
			// Combine builds a new delegate rather than changing the old one, so code that already
			// copied the field keeps invoking the old list; combining with null returns value
			// itself.
			m_abortCheck = (AbortCheckEventHandler)System.Delegate.Combine(m_abortCheck, value);
			GC.KeepAlive(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
			// Remove drops the last matching occurrence; if value was never added the field is
			// unchanged, and removing the only handler leaves null.
			m_abortCheck = (AbortCheckEventHandler)System.Delegate.Remove(m_abortCheck, value);
			GC.KeepAlive(this);
    }
}

[System.Runtime.CompilerServices.SpecialName]
protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)  
{
	// Copying into a local means a remove on another thread cannot turn the field null between the
	// check and the call; a handler removed after the copy may still run once.
	AbortCheckEventHandler handler = m_abortCheck;
    if ( handler != null) {
        handler(value0, value1);
    }
}

/// <summary>
/// Same behaviour as raise_OnAbortCheck but public, and the sender is passed through exactly as
/// given.
/// </summary>
public void FireAbortCheck(object sender, AbortCheckEventArgs args)
{
	AbortCheckEventHandler handler = m_abortCheck;
	if ( handler != null ) {
		handler(sender, args);
	}
}
		
public event PercentDoneEventHandler OnPercentDone {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
			// Same copy-on-combine pattern as OnAbortCheck; subscribing the same handler twice
			// makes it run twice.
			m_percentDone = (PercentDoneEventHandler)System.Delegate.Combine(m_percentDone, value);
			GC.KeepAlive(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
			m_percentDone = (PercentDoneEventHandler)System.Delegate.Remove(m_percentDone, value);
			GC.KeepAlive(this);
    }
}

[System.Runtime.CompilerServices.SpecialName]
protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)  
{
	PercentDoneEventHandler handler = m_percentDone;
    if ( handler != null) {
        handler(value0, value1);
    }
}

/// <summary>
/// Handlers run in subscription order on the caller's thread; if one throws, later handlers are
/// skipped and the exception reaches the caller.
/// </summary>
public void FirePercentDone(object sender, PercentDoneEventArgs args)
{
	PercentDoneEventHandler handler = m_percentDone;
	if ( handler != null ) {
		handler(sender, args);
	}
}
		
public event ProgressInfoEventHandler OnProgressInfo {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
			// Same locked combine as the other events; the lock is on this instance, not on the
			// field.
			m_progressInfo = (ProgressInfoEventHandler)System.Delegate.Combine(m_progressInfo, value);
			GC.KeepAlive(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
			m_progressInfo = (ProgressInfoEventHandler)System.Delegate.Remove(m_progressInfo, value);
			GC.KeepAlive(this);
    }
}

[System.Runtime.CompilerServices.SpecialName]
protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)  
{
	ProgressInfoEventHandler handler = m_progressInfo;
    if ( handler != null) {
        handler(value0, value1);
    }
}

public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
{
	ProgressInfoEventHandler handler = m_progressInfo;
	// No handler means the args object is never seen by anyone and the call returns at once.
	if ( handler != null ) {
		handler(sender, args);
	}
}
		
public event TextDataEventHandler OnTextData {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
			m_textData = (TextDataEventHandler)System.Delegate.Combine(m_textData, value);
			GC.KeepAlive(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
			m_textData = (TextDataEventHandler)System.Delegate.Remove(m_textData, value);
			GC.KeepAlive(this);
    }
}

[System.Runtime.CompilerServices.SpecialName]
protected void raise_OnTextData(object value0, TextDataEventArgs value1)  
{
	// Snapshot before the null check, as in raise_OnAbortCheck.
	TextDataEventHandler handler = m_textData;
    if ( handler != null) {
        handler(value0, value1);
    }
}

public void FireTextData(object sender, TextDataEventArgs args)
{
	TextDataEventHandler handler = m_textData;
	if ( handler != null ) {
		handler(sender, args);
	}
}
		
public event BinaryDataEventHandler OnBinaryData {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
			m_binaryData = (BinaryDataEventHandler)System.Delegate.Combine(m_binaryData, value);
			GC.KeepAlive(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
			m_binaryData = (BinaryDataEventHandler)System.Delegate.Remove(m_binaryData, value);
			GC.KeepAlive(this);
    }
}

[System.Runtime.CompilerServices.SpecialName]
protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1)  
{
	BinaryDataEventHandler handler = m_binaryData;
    if ( handler != null) {
        handler(value0, value1);
    }
}

public void FireBinaryData(object sender, BinaryDataEventArgs args)
{
	// Same snapshot-then-invoke pattern as the other Fire methods.
	BinaryDataEventHandler handler = m_binaryData;
	if ( handler != null ) {
		handler(sender, args);
	}
}
		
public event TaskCompletedEventHandler OnTaskCompleted {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    add {
			m_taskCompleted = (TaskCompletedEventHandler)System.Delegate.Combine(m_taskCompleted, value);
			GC.KeepAlive(this);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    remove {
			m_taskCompleted = (TaskCompletedEventHandler)System.Delegate.Remove(m_taskCompleted, value);
			GC.KeepAlive(this);
    }
}

[System.Runtime.CompilerServices.SpecialName]
protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)  
{
	// Snapshot before the null check, as in the other raise_ methods.
	TaskCompletedEventHandler handler = m_taskCompleted;
    if ( handler != null) {
        handler(value0, value1);
    }
}

public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
{
	TaskCompletedEventHandler handler = m_taskCompleted;
	if ( handler != null ) {
		handler(sender, args);
	}
}
		
		// PROPERTIES

					public unsafe int ConnectTimeoutMs
					{
						get{
							// m_impl is read once so the null check and the native call use the
							// same pointer.
							Chilkat.ClsSshTunnel *impl = m_impl;
							// With no native object this returns 0 without calling into native
							// code.
							if (impl == null) { return default(int); }
							
							// This accessor takes the pointer cast to _clsTcp*, unlike DestPort
							// below, which passes it as ClsSshTunnel*.
							int retVal = Chilkat.Module1.fzc((_clsTcp *)impl);
							// Keeps this object reachable until the native call has returned, so
							// finalization cannot run while native code still uses impl.
							GC.KeepAlive(this);
							return retVal;
						}
						set{
							Chilkat.ClsSshTunnel *impl = m_impl;
							// A write with no native object is dropped silently, and a later read
							// gives 0.
							if (impl == null) { return; }
							Chilkat.Module1.fzb((_clsTcp *)impl, value);
							GC.KeepAlive(this);
						}
					}
				

					public unsafe int DestPort
					{
						get{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return default(int); }
							
							// Passes the pointer uncast; 0 is returned only when m_impl is null,
							// not as a native result check.
							int retVal = Chilkat.Module1.hcc(impl);
							GC.KeepAlive(this);
							return retVal;
						}
						set{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return; }
							Chilkat.Module1.hcb(impl, value);
							GC.KeepAlive(this);
						}
					}
				

					public unsafe bool DynamicPortForwarding
					{
						// The bool is marshalled as a single byte in both directions.
						[return: MarshalAs(UnmanagedType.U1)]
						get{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return default(bool); }
							
							bool retVal = Chilkat.Module1.hca(impl);
							GC.KeepAlive(this);
							return retVal;
						}
						[param: MarshalAs(UnmanagedType.U1)]
						set{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return; }
							Chilkat.Module1.hbz(impl, value);
							GC.KeepAlive(this);
						}
					}
				

					public unsafe int IdleTimeoutMs
					{
						get{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return default(int); }
							
							// The native value is unsigned; the cast keeps the bits, so 4294967295
							// reads back as -1 and anything above 2147483647 reads as negative.
							uint retVal = Chilkat.Module1.hbx(impl);
							GC.KeepAlive(this);
							return (int)retVal;
						}
						set{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return; }
							// Casting to uint keeps the bits, so setting -1 stores 4294967295;
							// with default unchecked arithmetic no exception is thrown.
							Chilkat.Module1.hbw(impl, (uint)value);
							GC.KeepAlive(this);
						}
					}
				

					/// <summary>
					/// Read-only; gives false both when the native object says so and when m_impl
					/// is null.
					/// </summary>
					public unsafe bool IsAccepting
					{
						[return: MarshalAs(UnmanagedType.U1)]
						get{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return default(bool); }
							
							bool retVal = Chilkat.Module1.hbr(impl);
							GC.KeepAlive(this);
							return retVal;
						}
					}
				

					/// <summary>
					/// Getter and setter use a different accessor pair, as with every read-write
					/// property here.
					/// </summary>
					public unsafe bool KeepAcceptLog
					{
						[return: MarshalAs(UnmanagedType.U1)]
						get{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return default(bool); }
							
							bool retVal = Chilkat.Module1.hbq(impl);
							GC.KeepAlive(this);
							return retVal;
						}
						[param: MarshalAs(UnmanagedType.U1)]
						set{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return; }
							Chilkat.Module1.hbp(impl, value);
							GC.KeepAlive(this);
						}
					}
				

					public unsafe bool KeepTunnelLog
					{
						[return: MarshalAs(UnmanagedType.U1)]
						get{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return default(bool); }
							
							bool retVal = Chilkat.Module1.hbo(impl);
							GC.KeepAlive(this);
							return retVal;
						}
						[param: MarshalAs(UnmanagedType.U1)]
						set{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return; }
							Chilkat.Module1.hbn(impl, value);
							GC.KeepAlive(this);
						}
					}
				

					/// <summary>
					/// Read-only; 0 when m_impl is null.
					/// </summary>
					public unsafe int ListenPort
					{
						get{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return default(int); }
							
							int retVal = Chilkat.Module1.hbk(impl);
							GC.KeepAlive(this);
							return retVal;
						}
					}
				

					/// <summary>
					/// Read-write; a value set while m_impl is null is lost.
					/// </summary>
					public unsafe int OutboundBindPort
					{
						get{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return default(int); }
							
							int retVal = Chilkat.Module1.hbh(impl);
							GC.KeepAlive(this);
							return retVal;
						}
						set{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return; }
							Chilkat.Module1.hbg(impl, value);
							GC.KeepAlive(this);
						}
					}
				

					public unsafe bool PreferIpv6
					{
						[return: MarshalAs(UnmanagedType.U1)]
						get{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return default(bool); }
							
							// Cast to _clsTcp* as in ConnectTimeoutMs.
							bool retVal = Chilkat.Module1.dbp((_clsTcp *)impl);
							GC.KeepAlive(this);
							return retVal;
						}
						[param: MarshalAs(UnmanagedType.U1)]
						set{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return; }
							Chilkat.Module1.dbo((_clsTcp *)impl, value);
							GC.KeepAlive(this);
						}
					}
				

					/// <summary>
					/// These accessors take the pointer cast to _clsSocksClient* rather than
					/// _clsTcp*.
					/// </summary>
					public unsafe int SocksPort
					{
						get{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return default(int); }
							
							int retVal = Chilkat.Module1.dam((_clsSocksClient *)impl);
							GC.KeepAlive(this);
							return retVal;
						}
						set{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return; }
							Chilkat.Module1.dal((_clsSocksClient *)impl, value);
							GC.KeepAlive(this);
						}
					}
				

					public unsafe int SocksVersion
					{
						get{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return default(int); }
							
							// Same _clsSocksClient* cast as SocksPort; the value is passed through
							// unchanged.
							int retVal = Chilkat.Module1.dai((_clsSocksClient *)impl);
							GC.KeepAlive(this);
							return retVal;
						}
						set{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return; }
							Chilkat.Module1.dah((_clsSocksClient *)impl, value);
							GC.KeepAlive(this);
						}
					}
				

					/// <summary>
					/// Read-only through this class; there is no setter here.
					/// </summary>
					public unsafe int SoRcvBuf
					{
						get{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return default(int); }
							
							int retVal = Chilkat.Module1.dag((_clsTcp *)impl);
							GC.KeepAlive(this);
							return retVal;
						}
					}
				

					public unsafe int SoSndBuf
					{
						get{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return default(int); }
							
							// Read-only, cast to _clsTcp*; 0 when m_impl is null.
							int retVal = Chilkat.Module1.daf((_clsTcp *)impl);
							GC.KeepAlive(this);
							return retVal;
						}
					}
				

					public unsafe bool TcpNoDelay
					{
						[return: MarshalAs(UnmanagedType.U1)]
						get{
							Chilkat.ClsSshTunnel *impl = m_impl;
							if (impl == null) { return default(bool); }
							
							// Read-only through this class; false when m_impl is null.
							bool retVal = Chilkat.Module1.ggw((_clsTcp *)impl);
							GC.KeepAlive(this);
							return retVal;
						}
					}
				

	
		/// <summary>
		/// The getter always returns true and the setter discards its value; event delivery above
		/// does not read this property.
		/// </summary>
		public bool EnableEvents
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get{ return true; }
			[param: MarshalAs(UnmanagedType.U1)]
			set{ /* ignored */ }
		}

		

		// Dispose Method

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Exactly one release step runs per call: ReleaseManaged when disposing is true,
			// ReleaseUnmanaged when it is false.
			if (disposing) {
			// Cleanup code here...

			ReleaseManaged();
			}
			else {
				// Executed from the GC finalizer.  
				// Do not access any managed objects.
				ReleaseUnmanaged();
			}
		}

		/// <summary>
		/// Explicit disposal takes the managed path, then tells the runtime not to call a finalizer
		/// for this object; KeepAlive holds it reachable until both steps are done.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

	}
}
#pragma warning restore 1591

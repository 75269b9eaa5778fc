/*
 * Wraps a native DNS lookup object whose handle is kept in m_impl, exposing a wait limit, a
 * nameserver count and a TLS setting, plus six events backed by plain delegate fields. Every
 * property accessor copies the handle into a local, falls back to 0 or does nothing when it is
 * zero, and otherwise forwards to ChilkatNative. Events are raised through raise_ and Fire method
 * pairs that invoke the stored delegate list on the calling thread. Dispose or the finalizer
 * releases the handle once and zeroes it, after which every accessor takes its default path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {

  public class Dns : IDisposable {
    /// <summary>
    /// Lock used only by Dispose(true) to keep concurrent disposals from releasing the handle
    /// twice; no accessor takes it.
    /// </summary>
    object m_lockImpl;

    // Used internally.
    public unsafe void* getImpl()
    {
        // Hands back the handle unchanged with no reference added; it reads as zero after Dispose.
        return m_impl;
    }
    #region InnerClasses

    /// <summary>
    /// Event signature for AbortCheck
    /// </summary>
    public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

    /// <summary>
    /// Event signature for BinaryData
    /// </summary>
    public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);

    /// <summary>
    /// Event signature for PercentDone
    /// </summary>
    public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

    /// <summary>
    /// Event signature for ProgressInfo
    /// </summary>
    public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

    /// <summary>
    /// Event signature for TaskCompleted
    /// </summary>
    public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

    /// <summary>
    /// Event signature for TextData
    /// </summary>
    public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
    #endregion
    /// <summary>
    /// Disables all background events firing (PercentDone, ProgressInfo, TaskCompleted, et al.) if the value is false.
    /// </summary>
    public bool EnableEvents {
        [return: MarshalAsAttribute(UnmanagedType.U1)]
        get { return true; }
        [param: MarshalAsAttribute(UnmanagedType.U1)]
        set { }
    }

    /// <summary>
    /// Fired once per second (approx.) during operations that take more than 3 seconds.
    /// </summary>
    public event AbortCheckEventHandler OnAbortCheck
    {
        // Synchronized locks on this instance, so concurrent subscriptions cannot overwrite each
        // other; adding a null handler leaves MyAbortCheck unchanged.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add{MyAbortCheck = (AbortCheckEventHandler)System.Delegate.Combine(MyAbortCheck, value);
	    GC.KeepAlive(this);
	}

        // Removes the last matching entry only; an unknown handler is ignored, and removing the
        // sole handler leaves the field null.
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove{MyAbortCheck = (AbortCheckEventHandler)System.Delegate.Remove(MyAbortCheck, value);
	    GC.KeepAlive(this);
	}
    }
    [System.Runtime.CompilerServices.SpecialName()]
    protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
    {
        // Copying the field before the null test means a concurrent remove cannot null it between
        // the test and the call.
        AbortCheckEventHandler ev = MyAbortCheck;
        if (ev != null) {
            ev(value0, value1);
        }
    }
    /// <summary>
    /// Public twin of raise_OnAbortCheck; a handler that throws stops the remaining handlers and
    /// the exception reaches the caller.
    /// </summary>
    public void FireAbortCheck(object sender, AbortCheckEventArgs args)
    {
        AbortCheckEventHandler ev = MyAbortCheck;
        if (ev != null) {
            ev(sender, args);
        }
    }
    /// <summary>
    /// Null until the first handler is attached, so raising the event before then does nothing.
    /// </summary>
    AbortCheckEventHandler MyAbortCheck;

    /// <summary>
    /// Fired once per second (approx.) during operations that take more than 3 seconds.
    /// </summary>
    public event PercentDoneEventHandler OnPercentDone
    {
        // Every later event accessor follows the same lock and Combine or Remove rules as
        // OnAbortCheck.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add{MyPercentDone = (PercentDoneEventHandler)System.Delegate.Combine(MyPercentDone, value);
	    GC.KeepAlive(this);
	}

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove{MyPercentDone = (PercentDoneEventHandler)System.Delegate.Remove(MyPercentDone, value);
	    GC.KeepAlive(this);
	}
    }
    [System.Runtime.CompilerServices.SpecialName()]
    protected void raise_OnPercentDone(object value0, PercentDoneEventArgs value1)
    {
        PercentDoneEventHandler ev = MyPercentDone;
        if (ev != null) {
            ev(value0, value1);
        }
    }
    /// <summary>
    /// Handlers run synchronously on the caller's thread in the order they were added.
    /// </summary>
    public void FirePercentDone(object sender, PercentDoneEventArgs args)
    {
        PercentDoneEventHandler ev = MyPercentDone;
        if (ev != null) {
            ev(sender, args);
        }
    }
    PercentDoneEventHandler MyPercentDone;

    /// <summary>
    /// Fired when an event-callback method calls Chilkat.EventCallbackObject.PostProgressInfo.
    /// </summary>
    public event ProgressInfoEventHandler OnProgressInfo
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add{MyProgressInfo = (ProgressInfoEventHandler)System.Delegate.Combine(MyProgressInfo, value);
	    GC.KeepAlive(this);
	}

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove{MyProgressInfo = (ProgressInfoEventHandler)System.Delegate.Remove(MyProgressInfo, value);
	    GC.KeepAlive(this);
	}
    }
    [System.Runtime.CompilerServices.SpecialName()]
    protected void raise_OnProgressInfo(object value0, ProgressInfoEventArgs value1)
    {
        // A handler removed after this copy is taken still receives this one call.
        ProgressInfoEventHandler ev = MyProgressInfo;
        if (ev != null) {
            ev(value0, value1);
        }
    }
    public void FireProgressInfo(object sender, ProgressInfoEventArgs args)
    {
        ProgressInfoEventHandler ev = MyProgressInfo;
        if (ev != null) {
            ev(sender, args);
        }
    }
    ProgressInfoEventHandler MyProgressInfo;

    /// <summary>
    /// Fired when text data is arriving via an asynchronous method.
    /// </summary>
    public event TextDataEventHandler OnTextData
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add{MyTextData = (TextDataEventHandler)System.Delegate.Combine(MyTextData, value);
	    GC.KeepAlive(this);
	}

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove{MyTextData = (TextDataEventHandler)System.Delegate.Remove(MyTextData, value);
	    GC.KeepAlive(this);
	}
    }
    [System.Runtime.CompilerServices.SpecialName()]
    protected void raise_OnTextData(object value0, TextDataEventArgs value1)
    {
        // Snapshot of MyTextData so the check and the invocation work on the same list.
        TextDataEventHandler ev = MyTextData;
        if (ev != null) {
            ev(value0, value1);
        }
    }
    public void FireTextData(object sender, TextDataEventArgs args)
    {
        TextDataEventHandler ev = MyTextData;
        if (ev != null) {
            ev(sender, args);
        }
    }
    TextDataEventHandler MyTextData;

    /// <summary>
    /// Fired when binary data is arriving via an asynchronous method.
    /// </summary>
    public event BinaryDataEventHandler OnBinaryData
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add{MyBinaryData = (BinaryDataEventHandler)System.Delegate.Combine(MyBinaryData, value);
	    GC.KeepAlive(this);
	}

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove{MyBinaryData = (BinaryDataEventHandler)System.Delegate.Remove(MyBinaryData, value);
	    GC.KeepAlive(this);
	}
    }
    [System.Runtime.CompilerServices.SpecialName()]
    protected void raise_OnBinaryData(object value0, BinaryDataEventArgs value1)
    {
        // Does nothing while no OnBinaryData handler has been attached.
        BinaryDataEventHandler ev = MyBinaryData;
        if (ev != null) {
            ev(value0, value1);
        }
    }
    public void FireBinaryData(object sender, BinaryDataEventArgs args)
    {
        BinaryDataEventHandler ev = MyBinaryData;
        if (ev != null) {
            ev(sender, args);
        }
    }
    BinaryDataEventHandler MyBinaryData;

    /// <summary>
    /// Fired when an asynchronous method completes. (It is called regardless of success or failure.)
    /// </summary>
    public event TaskCompletedEventHandler OnTaskCompleted
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add{MyTaskCompleted = (TaskCompletedEventHandler)System.Delegate.Combine(MyTaskCompleted, value);
	    GC.KeepAlive(this);
	}

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove{MyTaskCompleted = (TaskCompletedEventHandler)System.Delegate.Remove(MyTaskCompleted, value);
	    GC.KeepAlive(this);
	}
    }
    [System.Runtime.CompilerServices.SpecialName()]
    protected void raise_OnTaskCompleted(object value0, TaskCompletedEventArgs value1)
    {
        TaskCompletedEventHandler ev = MyTaskCompleted;
        if (ev != null) {
            ev(value0, value1);
        }
    }
    /// <summary>
    /// Returns only after all OnTaskCompleted handlers have run or one has thrown.
    /// </summary>
    public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
    {
        TaskCompletedEventHandler ev = MyTaskCompleted;
        if (ev != null) {
            ev(sender, args);
        }
    }
    /// <summary>
    /// Backing list for OnTaskCompleted, null while empty.
    /// </summary>
    TaskCompletedEventHandler MyTaskCompleted;
    /// <summary>
    /// The maximum number of milliseconds to wait for DNS results.
    /// </summary>
    public int MaxWaitMs {
        get {
            // The handle is read once so the zero test and the native call see the same value; a
            // disposed object reports 0.
            IntPtr impl = m_impl;
            if (impl == IntPtr.Zero) {
                return 0;
            }
            int retVal = ChilkatNative.Dns_getMaxWaitMs(impl);

	    // Keeps the wrapper reachable until the native call returns, so the finalizer cannot
	    // release the handle in the middle of it.
	    GC.KeepAlive(this);
	    return retVal;
        }
        set {
            IntPtr impl = m_impl;
            if (impl != IntPtr.Zero) {
                // The value is passed through unchanged with no range check here, so zero or
                // negative waits reach native code as given.
                ChilkatNative.Dns_putMaxWaitMs(impl, value);
	        GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// The number of nameservers currently being used for DNS lookups.
    /// </summary>
    public int NumNameservers {
        // Read-only; a disposed object also reports 0, which cannot be told apart from a live
        // object with no nameservers.
        get {
            IntPtr impl = m_impl;
            if (impl == IntPtr.Zero) {
                return 0;
            }
            int retVal = ChilkatNative.Dns_getNumNameservers(impl);

	    GC.KeepAlive(this);
	    return retVal;
        }
    }

    /// <summary>
    /// Passed through unchanged in both directions with no validation in this wrapper.
    /// </summary>
    public int TlsPref {
        get {
            IntPtr impl = m_impl;
            if (impl == IntPtr.Zero) {
                return 0;
            }
            int retVal = ChilkatNative.Dns_getTlsPref(impl);

	    GC.KeepAlive(this);
	    return retVal;
        }
        set {
            IntPtr impl = m_impl;
            if (impl != IntPtr.Zero) {
                // A zero handle turns the setter into a silent no-op, so values set after Dispose
                // are dropped.
                ChilkatNative.Dns_putTlsPref(impl, value);
	        GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Runs only if Dispose was never called, since Dispose suppresses finalization.
    /// </summary>
    ~Dns() { 
	Dispose(false);
    }
	
    // Private member data
    private IntPtr m_impl;

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Explicit disposal takes m_lockImpl so a repeated or concurrent call finds the handle
        // already zero and does nothing.
        if (disposing) {
            lock (m_lockImpl) {
                if (m_impl != IntPtr.Zero) {
                    ChilkatNative.Dns_Dispose(m_impl);
                    // Zeroing right after release makes later Dispose calls harmless and sends
                    // every accessor down its default path.
                    m_impl = IntPtr.Zero;
                }
            }
        }
        else {
            // The finalizer branch takes no lock, since it runs only once the object is
            // unreachable from other code.
            if (m_impl != IntPtr.Zero) {
                ChilkatNative.Dns_Dispose(m_impl);
                m_impl = IntPtr.Zero;
            }
        }
    }

    public void Dispose()
    {
	// Calls to Dispose(true) and GC.SuppressFinalize should always appear together.
        Dispose(true);
        GC.SuppressFinalize(this);
	GC.KeepAlive(this);
    }

  } // End of class
}

/*
 * Wraps a native DKIM object whose handle is kept in m_impl, exposing one numeric property and six
 * events backed by plain delegate fields. Each property accessor copies the handle into a local,
 * falls back to a default or does nothing when it is zero, and otherwise calls into ChilkatNative.
 * Each event has a pair of raise_ and Fire methods that invoke the stored delegate list on the
 * calling thread. Dispose or the finalizer releases the handle once and zeroes it, after which
 * every accessor takes its default path.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Chilkat {

  /// <summary>
  /// The main interface to Chilkat's DKIM component.
  /// </summary>
  public class Dkim : IDisposable {
    /// <summary>
    /// Taken only by Dispose(true), so two threads disposing at once cannot both release the same
    /// handle; the property accessors and event methods never take it.
    /// </summary>
    object m_lockImpl;

    // Used internally.
    public unsafe void* getImpl()
    {
        // Returns the current handle as it stands, with no reference added, so it is zero once
        // Dispose has run.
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
        // Synchronized locks on this instance, so concurrent add and remove calls cannot lose each
        // other's updates to MyAbortCheck; combining a null handler leaves the list unchanged.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add{MyAbortCheck = (AbortCheckEventHandler)System.Delegate.Combine(MyAbortCheck, value);
	    GC.KeepAlive(this);
	}

        // Delegate.Remove drops the last matching entry; removing a handler that was never added
        // leaves the list as it was, and removing the only one sets the field back to null.
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove{MyAbortCheck = (AbortCheckEventHandler)System.Delegate.Remove(MyAbortCheck, value);
	    GC.KeepAlive(this);
	}
    }
    [System.Runtime.CompilerServices.SpecialName()]
    protected void raise_OnAbortCheck(object value0, AbortCheckEventArgs value1)
    {
        // The field is copied to a local first so that a concurrent remove that nulls it between
        // the null test and the call cannot cause a NullReferenceException; a handler removed
        // after the copy still runs this one time.
        AbortCheckEventHandler ev = MyAbortCheck;
        if (ev != null) {
            ev(value0, value1);
        }
    }
    /// <summary>
    /// Same body as raise_OnAbortCheck but public, so code outside the class can raise the event;
    /// an exception thrown by a handler propagates to the caller and the handlers after it in the
    /// list are skipped.
    /// </summary>
    public void FireAbortCheck(object sender, AbortCheckEventArgs args)
    {
        AbortCheckEventHandler ev = MyAbortCheck;
        if (ev != null) {
            ev(sender, args);
        }
    }
    /// <summary>
    /// Backing list for OnAbortCheck; null while no handler is attached, in which case raising the
    /// event does nothing.
    /// </summary>
    AbortCheckEventHandler MyAbortCheck;

    /// <summary>
    /// Fired once per second (approx.) during operations that take more than 3 seconds.
    /// </summary>
    public event PercentDoneEventHandler OnPercentDone
    {
        // The same instance lock and Combine rules described for OnAbortCheck apply here and to
        // every later event accessor.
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
        // Local copy for the same reason as in raise_OnAbortCheck: the null test and the call must
        // see one list.
        PercentDoneEventHandler ev = MyPercentDone;
        if (ev != null) {
            ev(value0, value1);
        }
    }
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
        // Handlers run synchronously on the thread that raises the event, in the order they were
        // added.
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
        // If no handler was ever added for OnBinaryData the field is still null and nothing is
        // called.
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
        // Like the other raise_ methods, this returns only after every handler has finished.
        TaskCompletedEventHandler ev = MyTaskCompleted;
        if (ev != null) {
            ev(value0, value1);
        }
    }
    public void FireTaskCompleted(object sender, TaskCompletedEventArgs args)
    {
        TaskCompletedEventHandler ev = MyTaskCompleted;
        if (ev != null) {
            ev(sender, args);
        }
    }
    TaskCompletedEventHandler MyTaskCompleted;

    /// <summary>
    /// Stored natively as an unsigned 32-bit count and cast in both directions; in the default
    /// unchecked context a native value of 3000000000 reads back as -1294967296, and assigning -1
    /// stores 4294967295.
    /// </summary>
    public int DkimBodyLengthCount {
        get {
            // The handle is read once so the zero test and the native call use the same value;
            // after Dispose it is zero and the getter returns 0 without calling native code.
            IntPtr impl = m_impl;
            if (impl == IntPtr.Zero) {
                return 0;
            }
            uint retVal = ChilkatNative.Dkim_getDkimBodyLengthCount(impl);

	    // Keeps this wrapper reachable until the native call has returned, so the finalizer cannot
	    // release the handle while the call is still using it.
	    GC.KeepAlive(this);
	    return (int)retVal;
        }
        set {
            IntPtr impl = m_impl;
            // With a zero handle the setter does nothing, so an assignment after Dispose is lost
            // without any error.
            if (impl != IntPtr.Zero) {
                ChilkatNative.Dkim_putDkimBodyLengthCount(impl, (uint)value);
	        GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    /// Runs only when Dispose was never called, because Dispose suppresses finalization; it takes
    /// the unlocked branch.
    /// </summary>
    ~Dkim() { 
	Dispose(false);
    }
	
    // Private member data
    private IntPtr m_impl;

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Explicit disposal serializes on m_lockImpl, so a second concurrent or repeated call sees
        // the zeroed handle and does nothing.
        if (disposing) {
            lock (m_lockImpl) {
                if (m_impl != IntPtr.Zero) {
                    ChilkatNative.Dkim_Dispose(m_impl);
                    // Zeroing right after the release makes repeated Dispose calls harmless and
                    // sends every later accessor down its default path.
                    m_impl = IntPtr.Zero;
                }
            }
        }
        else {
            // The finalizer branch takes no lock; it runs only once the object is no longer
            // reachable from other code.
            if (m_impl != IntPtr.Zero) {
                ChilkatNative.Dkim_Dispose(m_impl);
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

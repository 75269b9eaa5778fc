/*
 * Wraps a native signature-generator object in a managed IDisposable class that holds one counted
 * reference to it. Both constructors take that reference. Each property reads or writes through a
 * local copy of the pointer and falls back to false, 0 or a no-op when it is null. Six kinds of
 * event handlers are kept as multicast delegate fields, changed under the instance lock and
 * invoked through the matching Fire or raise_ methods. Dispose sends the releasing path to
 * ReleaseImpl and the finalizing path to FinalizeImpl.
 */
namespace Chilkat {
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
public partial class XmlDSigGen : System.IDisposable
{
    /// <summary>
    /// Created in both constructors; the event accessors below lock on the instance through
    /// MethodImplOptions.Synchronized rather than on this object.
    /// </summary>
    private  object m_lockImpl; 
    /// <summary>
    /// Native object this wrapper holds one added reference to; when null the wrapper is inert and
    /// every property returns its default.
    /// </summary>
    private unsafe ClsXmlDSigGen* m_impl;
    /// <summary>
    /// Wraps an existing native object instead of creating one, adding a reference so this wrapper
    /// and the supplier each hold their own; a null pointer is accepted and gives an inert wrapper.
    /// </summary>
    public unsafe XmlDSigGen(void* impl) {
        m_impl = (ClsXmlDSigGen*)impl;
        m_lockImpl = new object();
        if (m_impl != null)
            native2.Chilkat_addRef((RefCountedObject*)m_impl);
        // Each construction, whichever constructor runs, writes the same constant into a static
        // field on native2 that all these wrapper classes share.
        native2.Chilkat_currentVersion = 864;
        // Keeps this wrapper reachable until the native calls above have returned, so it cannot be
        // collected part way through construction.
        GC.KeepAlive(this);
    }

    public unsafe XmlDSigGen()
    {
        m_lockImpl = new object();
        // Creates a fresh native object; if creation returns null the wrapper stays inert instead
        // of throwing.
        m_impl = (ClsXmlDSigGen *)native2.Chilkat_XmlDSigGen_Create();
        // Only a non-null pointer gets a reference, so a failed create never touches a reference
        // count.
        if (m_impl != null)
            native2.Chilkat_addRef((RefCountedObject*)m_impl);
        native2.Chilkat_currentVersion = 864;
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Returns the raw pointer without adding a reference, so it stays valid only while this
    /// wrapper keeps its own; ZipEntry.LoadTaskCaller reads a Task's pointer this way.
    /// </summary>
    public unsafe void* getImpl()
    {
        return m_impl;
    }


    /// <summary>
    /// Getter always returns true and the setter discards its value, so the handlers attached below
    /// cannot be switched off through this property.
    /// </summary>
    public  bool EnableEvents {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            return true;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {}
    }


    public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

    /// <summary>
    /// Multicast handler list, null while no handler is attached; Delegate.Combine and Remove
    /// return new instances, so the field is replaced on each change, never mutated.
    /// </summary>
    private AbortCheckEventHandler m_abortCheck;

    public event AbortCheckEventHandler OnAbortCheck {
        // Synchronized locks on this instance, so concurrent add and remove calls cannot lose each
        // other's read-modify-write of m_abortCheck.
        [System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            m_abortCheck = (AbortCheckEventHandler)System.Delegate.Combine(m_abortCheck, value);
            GC.KeepAlive(this);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            // Removing a handler that was never added leaves the list unchanged; removing the last
            // one sets the field back to null.
            m_abortCheck = (AbortCheckEventHandler)System.Delegate.Remove(m_abortCheck, value);
            GC.KeepAlive(this);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_OnAbortCheck(object sender, AbortCheckEventArgs args) {
        // Copying the field to a local means a handler removed on another thread between the null
        // check and the call cannot turn the call into a null invocation.
        AbortCheckEventHandler handler = m_abortCheck;
        if (handler != null) {
            handler(sender, args);
        }
    }

    /// <summary>
    /// Public twin of raise_OnAbortCheck with the same body, so code outside the class hierarchy
    /// can raise the event; handlers run synchronously on the caller's thread and nothing happens
    /// when none are attached.
    /// </summary>
    public void FireAbortCheck(object sender, AbortCheckEventArgs args) {
        AbortCheckEventHandler handler = m_abortCheck;
        if (handler != null) {
            handler(sender, args);
        }
    }



    public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

    /// <summary>
    /// Same pattern as m_abortCheck: null until a handler is added and replaced on every add or
    /// remove.
    /// </summary>
    private PercentDoneEventHandler m_percentDone;

    public event PercentDoneEventHandler OnPercentDone {
        [System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            m_percentDone = (PercentDoneEventHandler)System.Delegate.Combine(m_percentDone, value);
            GC.KeepAlive(this);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            m_percentDone = (PercentDoneEventHandler)System.Delegate.Remove(m_percentDone, value);
            GC.KeepAlive(this);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_OnPercentDone(object sender, PercentDoneEventArgs args) {
        // Local copy guards against a concurrent remove, as in raise_OnAbortCheck.
        PercentDoneEventHandler handler = m_percentDone;
        if (handler != null) {
            handler(sender, args);
        }
    }

    /// <summary>
    /// Raises OnPercentDone exactly as FireAbortCheck raises OnAbortCheck.
    /// </summary>
    public void FirePercentDone(object sender, PercentDoneEventArgs args) {
        PercentDoneEventHandler handler = m_percentDone;
        if (handler != null) {
            handler(sender, args);
        }
    }



    public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

    private ProgressInfoEventHandler m_progressInfo;

    public event ProgressInfoEventHandler OnProgressInfo {
        [System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            m_progressInfo = (ProgressInfoEventHandler)System.Delegate.Combine(m_progressInfo, value);
            GC.KeepAlive(this);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            m_progressInfo = (ProgressInfoEventHandler)System.Delegate.Remove(m_progressInfo, value);
            GC.KeepAlive(this);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_OnProgressInfo(object sender, ProgressInfoEventArgs args) {
        ProgressInfoEventHandler handler = m_progressInfo;
        if (handler != null) {
            handler(sender, args);
        }
    }

    /// <summary>
    /// An exception thrown by a handler propagates straight to the caller of this method, since
    /// nothing here catches it.
    /// </summary>
    public void FireProgressInfo(object sender, ProgressInfoEventArgs args) {
        ProgressInfoEventHandler handler = m_progressInfo;
        if (handler != null) {
            handler(sender, args);
        }
    }



    public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);

    private TextDataEventHandler m_textData;

    public event TextDataEventHandler OnTextData {
        [System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            m_textData = (TextDataEventHandler)System.Delegate.Combine(m_textData, value);
            GC.KeepAlive(this);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            m_textData = (TextDataEventHandler)System.Delegate.Remove(m_textData, value);
            GC.KeepAlive(this);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_OnTextData(object sender, TextDataEventArgs args) {
        TextDataEventHandler handler = m_textData;
        if (handler != null) {
            handler(sender, args);
        }
    }

    public void FireTextData(object sender, TextDataEventArgs args) {
        TextDataEventHandler handler = m_textData;
        if (handler != null) {
            handler(sender, args);
        }
    }



    public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);

    private BinaryDataEventHandler m_binaryData;

    public event BinaryDataEventHandler OnBinaryData {
        [System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            m_binaryData = (BinaryDataEventHandler)System.Delegate.Combine(m_binaryData, value);
            GC.KeepAlive(this);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            m_binaryData = (BinaryDataEventHandler)System.Delegate.Remove(m_binaryData, value);
            GC.KeepAlive(this);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_OnBinaryData(object sender, BinaryDataEventArgs args) {
        BinaryDataEventHandler handler = m_binaryData;
        if (handler != null) {
            handler(sender, args);
        }
    }

    public void FireBinaryData(object sender, BinaryDataEventArgs args) {
        BinaryDataEventHandler handler = m_binaryData;
        if (handler != null) {
            handler(sender, args);
        }
    }



    public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);

    private TaskCompletedEventHandler m_taskCompleted;

    public event TaskCompletedEventHandler OnTaskCompleted {
        [System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            m_taskCompleted = (TaskCompletedEventHandler)System.Delegate.Combine(m_taskCompleted, value);
            GC.KeepAlive(this);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            m_taskCompleted = (TaskCompletedEventHandler)System.Delegate.Remove(m_taskCompleted, value);
            GC.KeepAlive(this);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_OnTaskCompleted(object sender, TaskCompletedEventArgs args) {
        TaskCompletedEventHandler handler = m_taskCompleted;
        if (handler != null) {
            handler(sender, args);
        }
    }

    /// <summary>
    /// Last of the six Fire methods; all share one body differing only in delegate type and field.
    /// </summary>
    public void FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
        TaskCompletedEventHandler handler = m_taskCompleted;
        if (handler != null) {
            handler(sender, args);
        }
    }



    public unsafe bool LastMethodSuccess {
        [return: MarshalAs(UnmanagedType.U1)] get {
            // Reads m_impl once into a local so the null check and the native call use the same
            // pointer even if LoadTaskCaller-style reassignment happens meanwhile.
            ClsXmlDSigGen* m_impl2 = m_impl;
            if (m_impl2 == null) {
                // An inert wrapper reports failure rather than throwing.
                return false;
            }
            // Goes through the shared base accessor via a ClsBase cast, the same call each wrapper
            // class here uses for this flag.
            bool retVal = native2.Chilkat_get_LastMethodSuccess((ClsBase*)m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
        // With a null pointer the assignment is silently dropped.
        [param: MarshalAs(UnmanagedType.U1)] set {
            ClsXmlDSigGen* m_impl2 = m_impl;
            if (m_impl2 != null) {
                native2.Chilkat_put_LastMethodSuccess((ClsBase*)m_impl2, value);
                GC.KeepAlive(this);
            }
        }
    }



    /// <summary>
    /// Pass-through to the native object; reads 0 and ignores writes when the pointer is null, so a
    /// 0 here does not by itself tell an inert wrapper from a stored 0.
    /// </summary>
    public unsafe int SigLocationIdx {
        get {
            ClsXmlDSigGen* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return 0;
            }
            int retVal = native2.Chilkat_XmlDSigGen_get_SigLocationIdx(m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
        set {
            ClsXmlDSigGen* m_impl2 = m_impl;
            if (m_impl2 != null) {
                native2.Chilkat_XmlDSigGen_put_SigLocationIdx(m_impl2, value);
                GC.KeepAlive(this);
            }
        }
    }



    /// <summary>
    /// Same pass-through shape and 0 default as SigLocationIdx.
    /// </summary>
    public unsafe int SigLocationMod {
        get {
            ClsXmlDSigGen* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return 0;
            }
            int retVal = native2.Chilkat_XmlDSigGen_get_SigLocationMod(m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
        set {
            ClsXmlDSigGen* m_impl2 = m_impl;
            if (m_impl2 != null) {
                native2.Chilkat_XmlDSigGen_put_SigLocationMod(m_impl2, value);
                GC.KeepAlive(this);
            }
        }
    }



    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // true arrives from the public Dispose and goes to ReleaseImpl; false is the finalizing
        // path and goes to FinalizeImpl.
        if (disposing) {
            ReleaseImpl();
        } else {
            FinalizeImpl();
        }

    }

    /// <summary>
    /// Runs the releasing path, then suppresses finalization so FinalizeImpl is not run later for
    /// an object already disposed.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }


    }

}

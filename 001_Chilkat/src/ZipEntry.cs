/*
 * Wraps a reference-counted native object for one entry in a managed IDisposable class. It exposes
 * lengths, compression settings, a checksum and flags as properties that read through a local copy
 * of the pointer and default to 0 or false when it is null. It carries the same six handler lists
 * and Fire and raise_ methods as the signature wrapper, with EnableEvents fixed at true.
 * LoadTaskCaller can swap the held native object for one taken from a Task, giving up the old
 * reference and taking one on the new object, so one wrapper may point at different native objects
 * over its life.
 */
namespace Chilkat {
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
public partial class ZipEntry : System.IDisposable
{
    private  object m_lockImpl; 
    /// <summary>
    /// Counted pointer that LoadTaskCaller may replace; properties read it into a local so a swap
    /// cannot split a null check from its call.
    /// </summary>
    private unsafe ClsZipEntry* m_impl;
    /// <summary>
    /// Adopts an existing native pointer with an added reference; null is accepted and gives an
    /// inert wrapper.
    /// </summary>
    public unsafe ZipEntry(void* impl) {
        m_impl = (ClsZipEntry*)impl;
        m_lockImpl = new object();
        if (m_impl != null)
            native2.Chilkat_addRef((RefCountedObject*)m_impl);
        native2.Chilkat_currentVersion = 864;
        GC.KeepAlive(this);
    }

    public unsafe ZipEntry()
    {
        m_lockImpl = new object();
        // Creates a fresh native object; a null result leaves the wrapper inert rather than
        // throwing.
        m_impl = (ClsZipEntry *)native2.Chilkat_ZipEntry_Create();
        if (m_impl != null)
            native2.Chilkat_addRef((RefCountedObject*)m_impl);
        native2.Chilkat_currentVersion = 864;
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Raw pointer with no added reference; after LoadTaskCaller it returns the new object, so
    /// callers should not cache it across that call.
    /// </summary>
    public unsafe void* getImpl()
    {
        return m_impl;
    }


    /// <summary>
    /// Always true; the setter discards its value.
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
    /// Null until a handler is added; each add or remove stores a new combined delegate.
    /// </summary>
    private AbortCheckEventHandler m_abortCheck;

    public event AbortCheckEventHandler OnAbortCheck {
        // Instance lock makes concurrent subscribe and unsubscribe calls serialize instead of
        // overwriting each other.
        [System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add {
            m_abortCheck = (AbortCheckEventHandler)System.Delegate.Combine(m_abortCheck, value);
            GC.KeepAlive(this);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute (System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove {
            m_abortCheck = (AbortCheckEventHandler)System.Delegate.Remove(m_abortCheck, value);
            GC.KeepAlive(this);
        }
    }

    [System.Runtime.CompilerServices.SpecialName]
    protected void raise_OnAbortCheck(object sender, AbortCheckEventArgs args) {
        // Local copy keeps a concurrent remove from causing a null invocation after the check.
        AbortCheckEventHandler handler = m_abortCheck;
        if (handler != null) {
            handler(sender, args);
        }
    }

    /// <summary>
    /// Public way to raise OnAbortCheck; runs handlers synchronously and does nothing when none are
    /// attached.
    /// </summary>
    public void FireAbortCheck(object sender, AbortCheckEventArgs args) {
        AbortCheckEventHandler handler = m_abortCheck;
        if (handler != null) {
            handler(sender, args);
        }
    }



    public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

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
        PercentDoneEventHandler handler = m_percentDone;
        if (handler != null) {
            handler(sender, args);
        }
    }

    /// <summary>
    /// Same body as FireAbortCheck for the percent-done handlers.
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
    /// Same body as FireAbortCheck for the progress-info handlers.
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
    /// Same body as FireAbortCheck for the task-completed handlers.
    /// </summary>
    public void FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
        TaskCompletedEventHandler handler = m_taskCompleted;
        if (handler != null) {
            handler(sender, args);
        }
    }



    /// <summary>
    /// 32-bit form of the compressed size; uint tops out at 4294967295, so sizes beyond that need
    /// CompressedLength64.
    /// </summary>
    public unsafe uint CompressedLength {
        get {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return 0;
            }
            uint retVal = native2.Chilkat_ZipEntry_get_CompressedLength(m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
    }



    /// <summary>
    /// 64-bit form of the same size, read by a separate native call; 0 when the wrapper is inert.
    /// </summary>
    public unsafe long CompressedLength64 {
        get {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return 0;
            }
            long retVal = native2.Chilkat_ZipEntry_get_CompressedLength64(m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
    }



    /// <summary>
    /// Pass-through; reads 0 and ignores writes when the pointer is null.
    /// </summary>
    public unsafe int CompressionLevel {
        get {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return 0;
            }
            int retVal = native2.Chilkat_ZipEntry_get_CompressionLevel(m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
        set {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 != null) {
                native2.Chilkat_ZipEntry_put_CompressionLevel(m_impl2, value);
                GC.KeepAlive(this);
            }
        }
    }



    /// <summary>
    /// Same pass-through shape as CompressionLevel; a write on an inert wrapper is lost and a later
    /// read returns 0.
    /// </summary>
    public unsafe int CompressionMethod {
        get {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return 0;
            }
            int retVal = native2.Chilkat_ZipEntry_get_CompressionMethod(m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
        set {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 != null) {
                native2.Chilkat_ZipEntry_put_CompressionMethod(m_impl2, value);
                GC.KeepAlive(this);
            }
        }
    }



    public unsafe int Crc {
        get {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return 0;
            }
            // The unchecked cast reinterprets the native value as int without an overflow
            // exception, so a 32-bit value of 0xFFFFFFFF reads back as -1; compare checksums as
            // bit patterns, not by sign.
            int retVal = unchecked((int)native2.Chilkat_ZipEntry_get_Crc(m_impl2));
            GC.KeepAlive(this);
            return retVal;
        }
    }



    /// <summary>
    /// Read-only; 0 when the wrapper is inert.
    /// </summary>
    public unsafe int EncryptionKeyLen {
        get {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return 0;
            }
            int retVal = native2.Chilkat_ZipEntry_get_EncryptionKeyLen(m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
    }



    /// <summary>
    /// Read-only identifier from the native object, 0 for an inert wrapper.
    /// </summary>
    public unsafe int EntryID {
        get {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return 0;
            }
            int retVal = native2.Chilkat_ZipEntry_get_EntryID(m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
    }



    /// <summary>
    /// Read-only; the value is returned as the native object reports it, with 0 for an inert
    /// wrapper.
    /// </summary>
    public unsafe int EntryType {
        get {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return 0;
            }
            int retVal = native2.Chilkat_ZipEntry_get_EntryType(m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
    }



    public unsafe int HeartbeatMs {
        get {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return 0;
            }
            // Uses the shared base accessor via a ClsBase cast, like LastMethodSuccess, rather
            // than an entry-specific call.
            int retVal = native2.Chilkat_get_HeartbeatMs((ClsBase*)m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
        set {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 != null) {
                native2.Chilkat_put_HeartbeatMs((ClsBase*)m_impl2, value);
                GC.KeepAlive(this);
            }
        }
    }



    /// <summary>
    /// Read-only flag with no setter; false also when the pointer is null.
    /// </summary>
    public unsafe bool IsAesEncrypted {
        [return: MarshalAs(UnmanagedType.U1)] get {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return false;
            }
            bool retVal = native2.Chilkat_ZipEntry_get_IsAesEncrypted(m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
    }



    /// <summary>
    /// Read-only; false for an inert wrapper, so false does not prove the entry is a file.
    /// </summary>
    public unsafe bool IsDirectory {
        [return: MarshalAs(UnmanagedType.U1)] get {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return false;
            }
            bool retVal = native2.Chilkat_ZipEntry_get_IsDirectory(m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
    }



    public unsafe bool LastMethodSuccess {
        [return: MarshalAs(UnmanagedType.U1)] get {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return false;
            }
            // Reports the native object's success flag; after LoadTaskCaller it reflects the
            // swapped-in object.
            bool retVal = native2.Chilkat_get_LastMethodSuccess((ClsBase*)m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
        [param: MarshalAs(UnmanagedType.U1)] set {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 != null) {
                native2.Chilkat_put_LastMethodSuccess((ClsBase*)m_impl2, value);
                GC.KeepAlive(this);
            }
        }
    }



    public unsafe bool TextFlag {
        [return: MarshalAs(UnmanagedType.U1)] get {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return false;
            }
            bool retVal = native2.Chilkat_ZipEntry_get_TextFlag(m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
        // Writes go to the native object only when the pointer is non-null.
        [param: MarshalAs(UnmanagedType.U1)] set {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 != null) {
                native2.Chilkat_ZipEntry_put_TextFlag(m_impl2, value);
                GC.KeepAlive(this);
            }
        }
    }



    /// <summary>
    /// 32-bit size counterpart of UncompressedLength64, with the same 4294967295 ceiling as
    /// CompressedLength.
    /// </summary>
    public unsafe uint UncompressedLength {
        get {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return 0;
            }
            uint retVal = native2.Chilkat_ZipEntry_get_UncompressedLength(m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
    }



    public unsafe long UncompressedLength64 {
        get {
            ClsZipEntry* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return 0;
            }
            long retVal = native2.Chilkat_ZipEntry_get_UncompressedLength64(m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
    }



    /// <summary>
    /// Replaces the held native object with the one a Task carries, returning false and leaving
    /// m_impl untouched when the task, its pointer or the object it yields is null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool LoadTaskCaller(Task task)
    {
        // A null Task fails before anything is read or released.
        if (task == null) {
            return false;
        }
        // Borrows the Task's raw pointer without a reference, so the task must stay alive for this
        // call.
        ClsTask* task2 = (ClsTask *)task.getImpl();
        if (task2 == null) {
            GC.KeepAlive(this);
            return false;
        }
        // Asks the task for its object with a fixed selector and treats the result as this class's
        // native type; a null result means there was nothing to load.
        ClsZipEntry* impl = (ClsZipEntry *)native2.Chilkat_Task_GetObject(task2, 26);
        if (impl == null) {
            GC.KeepAlive(this);
            return false;
        }
        ClsZipEntry* m_impl2 = m_impl;
        // The old object is handed back with the after-task release call only after the new object
        // is known to exist, so a failed load keeps the previous object.
        if (m_impl2 != null)
            native2.Chilkat_releaseAfterTask((RefCountedObject*)m_impl2);
        // Takes this wrapper's own reference before storing the pointer, so the new object stays
        // alive independently of the Task.
        native2.Chilkat_addRef((RefCountedObject*)impl);
        // From here every property and getImpl use the new object.
        m_impl = impl;
        return true;
    }



    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The releasing path goes to ReleaseImpl; the finalizing path, with disposing false, goes
        // to FinalizeImpl.
        if (disposing) {
            ReleaseImpl();
        } else {
            FinalizeImpl();
        }

    }

    /// <summary>
    /// Runs the releasing path first, then stops the finalizer so FinalizeImpl does not also run
    /// for this wrapper.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }


    }

}

using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Chilkat {
public partial class SecureString : IDisposable {
    /// <summary>
    /// This field is created in every constructor but is not used by the members of this partial.
    /// The Synchronized accessors lock on the instance itself, not on this object.
    /// </summary>
    private object m_lockImpl;
    unsafe private ClsSecureString * m_impl;
    /// <summary>
    /// Wraps a native instance it did not create. The pointer is stored as given and passed once to
    /// Module1.auf before anything else can reach it; a null pointer is kept as is and leaves every
    /// property on its null fallback.
    /// </summary>
    unsafe public SecureString(void* impl) {
        m_impl = (ClsSecureString *)impl;
        m_lockImpl = new object();
        {
            ClsSecureString *inst = m_impl;
            // The cast to RefCountedObject is only valid while ClsSecureString has that type as a
            // base. The null check means a failed gof or a null pointer skips the call instead of
            // passing null into native code.
            if (inst != null) { Module1.auf((RefCountedObject*)inst); }
            // Both constructors store the same value in this shared static after the Module1.auf
            // step. Keep the value and the order identical in both.
            Module1.ta = 864;
        }
        GC.KeepAlive(this);
    }
    /// <summary>
    /// Creates its own native instance through Module1.gof and then makes the same Module1.auf call
    /// as the pointer constructor. Keep the two constructors in step, because Dispose and the
    /// finalizer treat both kinds of instance the same way.
    /// </summary>
    unsafe public SecureString() {
        m_lockImpl = new object();
        ClsSecureString *ptr = Module1.gof();
        m_impl = ptr;
        {
            ClsSecureString *inst = m_impl;
            if (inst != null) { Module1.auf((RefCountedObject*)inst); }
            Module1.ta = 864;
        }
        GC.KeepAlive(this);
    }
    unsafe public void* getImpl() {
        return m_impl; }
    unsafe public bool LastMethodSuccess {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            ClsSecureString *impl = m_impl; 
            if (impl == null) { return false; }
            bool retVal = Module1.atf((ClsBase*)impl);
            GC.KeepAlive(this);
            return retVal; }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            ClsSecureString *impl = m_impl;
            if (impl != null) { Module1.ate((ClsBase*)impl, value);
            GC.KeepAlive(this); } } }
    /// <summary>
    /// If set to true, then the internally stored string cannot be changed. Once set to true, it cannot be set back to False.
    /// </summary>
    unsafe public bool ReadOnly {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            ClsSecureString *impl = m_impl; 
            if (impl == null) { return false; }
            bool retVal = Module1.goc(impl);
            GC.KeepAlive(this);
            return retVal; }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            ClsSecureString *impl = m_impl;
            if (impl != null) { Module1.gob(impl, value);
            GC.KeepAlive(this); } } }
    
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)  {
        if (disposing) {
            DisposeOwned();
        }
        else {
            //  This is the finalize case.
            ReleaseOnFinalize();
        }
    }

    /// <summary>
    /// Explicitly disposes of the object and releases the resources it holds.
    /// </summary>
    public void Dispose() {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        GC.KeepAlive(this); }
}
}

/*
 * Wraps a native ClsCharset pointer and exposes ErrorAction, SaveLast and LastMethodSuccess as
 * properties, each a thin forward to a Module1 getter or setter. Construction follows the same
 * steps as the other wrappers: store or create the pointer, pass it to Module1.auf if it is
 * non-null, then set Module1.ta. Disposal goes through Dispose(bool), which picks ReleaseManaged
 * for an explicit Dispose call and ReleaseUnmanaged otherwise.
 */
namespace Chilkat {
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public partial class Charset : IDisposable {
    object m_lockImpl;
    unsafe ClsCharset* m_impl;
    

    public unsafe Charset(void *impl) {
        m_impl = (ClsCharset *)impl;
        m_lockImpl = new object();
        if (m_impl != null) { Module1.auf((RefCountedObject *)m_impl); }
        Module1.ta = 864;
        GC.KeepAlive(this);
    }

    public unsafe Charset() {
        m_lockImpl = new object();
        m_impl = Module1.bjo();
        if (m_impl != null) { Module1.auf((RefCountedObject *)m_impl); }
        Module1.ta = 864;
        GC.KeepAlive(this);
    }

    public unsafe void *getImpl() {
        return m_impl;
    }

    /// <summary>
    /// ErrorAction is passed through unchanged in both directions, and no range is checked here, so
    /// any int reaches Module1.bjk. A missing native object reads as 0.
    /// </summary>
    public unsafe int ErrorAction {
        get {
            if (m_impl == null) { return 0; }
            int result = Module1.bjl(m_impl);
            GC.KeepAlive(this);
            return result;
        }
        set {
            if (m_impl != null) { Module1.bjk(m_impl, value); }
            GC.KeepAlive(this);
        }
    }

    public unsafe bool LastMethodSuccess {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            if (m_impl == null) { return false; }
            bool result = Module1.atf((ClsBase *)m_impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            if (m_impl != null) { Module1.ate((ClsBase *)m_impl, value); }
            GC.KeepAlive(this);
        }
    }

    public unsafe bool SaveLast {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            if (m_impl == null) { return false; }
            bool result = Module1.bjd(m_impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            if (m_impl != null) { Module1.bjc(m_impl, value); }
            GC.KeepAlive(this);
        }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            ReleaseManaged();
        }
        else {
            ReleaseUnmanaged();
        }
    }

    /// <summary>
    /// Calls Dispose(true) and then GC.SuppressFinalize so the runtime skips finalizing this
    /// object; ReleaseUnmanaged is reached through Dispose(false) instead.
    /// </summary>
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

}

/*
 * Wraps a native ClsDtObj pointer as a set of date and time fields. Each field is an int or bool
 * property that forwards to its own Module1 getter and setter pair. Construction and disposal
 * follow the shared wrapper pattern: store or create the pointer, pass it to Module1.auf when it
 * is non-null, set Module1.ta, and later route Dispose through ReleaseManaged or ReleaseUnmanaged.
 * No property validates or converts its value, and no range or relation between fields is checked
 * on this side.
 */
namespace Chilkat {
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public partial class DtObj : IDisposable {
    object m_lockImpl;
    unsafe ClsDtObj* m_impl;
    

    public unsafe DtObj(void *impl) {
        m_impl = (ClsDtObj *)impl;
        m_lockImpl = new object();
        if (m_impl != null) { Module1.auf((RefCountedObject *)m_impl); }
        Module1.ta = 864;
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Gets the new native object from Module1.bky. If that returns null, every property then reads
    /// 0 or false and every write is dropped.
    /// </summary>
    public unsafe DtObj() {
        m_lockImpl = new object();
        m_impl = Module1.bky();
        if (m_impl != null) { Module1.auf((RefCountedObject *)m_impl); }
        Module1.ta = 864;
        GC.KeepAlive(this);
    }

    public unsafe void *getImpl() {
        return m_impl;
    }

    /// <summary>
    /// Each setter sends its value straight to the native object. For example, setting Day to 31
    /// passes 31 to Module1.cgo with no check against Month or Year.
    /// </summary>
    public unsafe int Day {
        get {
            if (m_impl == null) { return 0; }
            int result = Module1.cgp(m_impl);
            GC.KeepAlive(this);
            return result;
        }
        set {
            if (m_impl != null) { Module1.cgo(m_impl, value); }
            GC.KeepAlive(this);
        }
    }

    public unsafe int Hour {
        get {
            if (m_impl == null) { return 0; }
            int result = Module1.cgn(m_impl);
            GC.KeepAlive(this);
            return result;
        }
        set {
            if (m_impl != null) { Module1.cgm(m_impl, value); }
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Reached through the ClsBase view of m_impl using Module1.atf and Module1.ate, the same calls
    /// CertStore and Charset use for this property.
    /// </summary>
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

    public unsafe int Minute {
        get {
            if (m_impl == null) { return 0; }
            int result = Module1.cgl(m_impl);
            GC.KeepAlive(this);
            return result;
        }
        set {
            if (m_impl != null) { Module1.cgk(m_impl, value); }
            GC.KeepAlive(this);
        }
    }

    public unsafe int Month {
        get {
            if (m_impl == null) { return 0; }
            int result = Module1.cgj(m_impl);
            GC.KeepAlive(this);
            return result;
        }
        set {
            if (m_impl != null) { Module1.cgi(m_impl, value); }
            GC.KeepAlive(this);
        }
    }

    public unsafe int Second {
        get {
            if (m_impl == null) { return 0; }
            int result = Module1.cgh(m_impl);
            GC.KeepAlive(this);
            return result;
        }
        set {
            if (m_impl != null) { Module1.cgg(m_impl, value); }
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Has its own getter and setter pair, Module1.cgf and Module1.cge, separate from Month's
    /// Module1.cgj and Module1.cgi.
    /// </summary>
    public unsafe int StructTmMonth {
        get {
            if (m_impl == null) { return 0; }
            int result = Module1.cgf(m_impl);
            GC.KeepAlive(this);
            return result;
        }
        set {
            if (m_impl != null) { Module1.cge(m_impl, value); }
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Likewise kept apart from Year, which uses Module1.cfz and Module1.cfy.
    /// </summary>
    public unsafe int StructTmYear {
        get {
            if (m_impl == null) { return 0; }
            int result = Module1.cgd(m_impl);
            GC.KeepAlive(this);
            return result;
        }
        set {
            if (m_impl != null) { Module1.cgc(m_impl, value); }
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// The bool crosses as one byte (U1) in both directions; false is also what a null m_impl
    /// returns.
    /// </summary>
    public unsafe bool Utc {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            if (m_impl == null) { return false; }
            bool result = Module1.cgb(m_impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            if (m_impl != null) { Module1.cga(m_impl, value); }
            GC.KeepAlive(this);
        }
    }

    public unsafe int Year {
        get {
            if (m_impl == null) { return 0; }
            int result = Module1.cfz(m_impl);
            GC.KeepAlive(this);
            return result;
        }
        set {
            if (m_impl != null) { Module1.cfy(m_impl, value); }
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// ReleaseManaged and ReleaseUnmanaged are alternatives here: one call of Dispose(bool) runs
    /// exactly one of them.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        if (disposing) {
            ReleaseManaged();
        }
        else {
            ReleaseUnmanaged();
        }
    }

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

}

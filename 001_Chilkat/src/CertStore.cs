/*
 * Wraps a native ClsCertStore pointer in a disposable managed object. It exposes a certificate
 * count and two boolean settings as properties, each of which forwards to a Module1 function.
 * Either constructor stores the pointer, hands it to Module1.auf when it is non-null, and sets
 * Module1.ta; the parameterless one gets the pointer from Module1.bhx. Every accessor checks
 * m_impl for null first, so a wrapper without a native object reads as false or 0 and ignores
 * writes.
 */
namespace Chilkat {
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public partial class CertStore : IDisposable {
    object m_lockImpl;
    unsafe ClsCertStore* m_impl;
    

    /// <summary>
    /// Adopts a pointer made elsewhere; the cast to ClsCertStore is unchecked, so the caller must
    /// pass a pointer of that type or null.
    /// </summary>
    public unsafe CertStore(void *impl) {
        m_impl = (ClsCertStore *)impl;
        m_lockImpl = new object();
        if (m_impl != null) { Module1.auf((RefCountedObject *)m_impl); }
        Module1.ta = 864;
        GC.KeepAlive(this);
    }

    public unsafe CertStore() {
        m_lockImpl = new object();
        m_impl = Module1.bhx();
        if (m_impl != null) { Module1.auf((RefCountedObject *)m_impl); }
        Module1.ta = 864;
        GC.KeepAlive(this);
    }

    public unsafe void *getImpl() {
        return m_impl;
    }

    public unsafe bool AvoidWindowsPkAccess {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            if (m_impl == null) { return false; }
            bool result = Module1.bhw(m_impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            if (m_impl != null) { Module1.bhv(m_impl, value); }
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

    /// <summary>
    /// Returns 0 when there is no native object, so a count of 0 does not by itself show that the
    /// store is empty.
    /// </summary>
    public unsafe int NumCertificates {
        get {
            if (m_impl == null) { return 0; }
            int result = Module1.bhu(m_impl);
            GC.KeepAlive(this);
            return result;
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

    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

}

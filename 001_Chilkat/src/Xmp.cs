/*
 * Wraps a reference-counted native object in a managed IDisposable class with the same
 * construction, property and disposal shape as the signature wrapper. Each property reads the
 * pointer into a local, returns false or 0 when it is null and drops writes in that case. Dispose
 * sends the releasing path to ReleaseImpl and the finalizing path to FinalizeImpl.
 */
namespace Chilkat {
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
public partial class Xmp : System.IDisposable
{
    private  object m_lockImpl; 
    private unsafe ClsXmp* m_impl;
    /// <summary>
    /// Adopts an existing native pointer and adds a reference so ownership is shared; null leaves
    /// the wrapper inert.
    /// </summary>
    public unsafe Xmp(void* impl) {
        m_impl = (ClsXmp*)impl;
        m_lockImpl = new object();
        if (m_impl != null)
            native2.Chilkat_addRef((RefCountedObject*)m_impl);
        native2.Chilkat_currentVersion = 864;
        GC.KeepAlive(this);
    }

    public unsafe Xmp()
    {
        m_lockImpl = new object();
        // A null result from creation leaves every property at its default instead of throwing.
        m_impl = (ClsXmp *)native2.Chilkat_Xmp_Create();
        if (m_impl != null)
            native2.Chilkat_addRef((RefCountedObject*)m_impl);
        native2.Chilkat_currentVersion = 864;
        GC.KeepAlive(this);
    }

    public unsafe void* getImpl()
    {
        return m_impl;
    }


    public unsafe bool LastMethodSuccess {
        [return: MarshalAs(UnmanagedType.U1)] get {
            ClsXmp* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return false;
            }
            bool retVal = native2.Chilkat_get_LastMethodSuccess((ClsBase*)m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
        [param: MarshalAs(UnmanagedType.U1)] set {
            ClsXmp* m_impl2 = m_impl;
            if (m_impl2 != null) {
                native2.Chilkat_put_LastMethodSuccess((ClsBase*)m_impl2, value);
                GC.KeepAlive(this);
            }
        }
    }



    /// <summary>
    /// Read-only count from the native object; 0 both when nothing is counted and when the wrapper
    /// is inert.
    /// </summary>
    public unsafe int NumEmbedded {
        get {
            ClsXmp* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return 0;
            }
            int retVal = native2.Chilkat_Xmp_get_NumEmbedded(m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
    }



    public unsafe bool StructInnerDescrip {
        [return: MarshalAs(UnmanagedType.U1)] get {
            ClsXmp* m_impl2 = m_impl;
            if (m_impl2 == null) {
                return false;
            }
            bool retVal = native2.Chilkat_Xmp_get_StructInnerDescrip(m_impl2);
            GC.KeepAlive(this);
            return retVal;
        }
        // Writes are dropped when the pointer is null, so a later read returns false whatever was
        // assigned.
        [param: MarshalAs(UnmanagedType.U1)] set {
            ClsXmp* m_impl2 = m_impl;
            if (m_impl2 != null) {
                native2.Chilkat_Xmp_put_StructInnerDescrip(m_impl2, value);
                GC.KeepAlive(this);
            }
        }
    }



    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing) {
            ReleaseImpl();
        } else {
            FinalizeImpl();
        }

    }

    /// <summary>
    /// Suppressing finalization after the releasing path keeps FinalizeImpl from running for an
    /// already disposed wrapper.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }


    }

}

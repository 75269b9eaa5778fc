/*
 * Event arguments that carry one success flag, set at construction and read through Success.
 * Dispose does nothing except suppress finalization, and a subclass may override Dispose(bool) to
 * add its own cleanup.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Chilkat {
public class StatusEventArgs : EventArgs, IDisposable  {
    bool m_success;

    /// <summary>
    /// The value is fixed at construction and is read-only through Success.
    /// </summary>
    public StatusEventArgs([MarshalAs(UnmanagedType.U1)] bool success) {
        m_success = success;
    }
    public bool Success {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            return m_success; } }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)  {
    }
    public void Dispose() {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}

}

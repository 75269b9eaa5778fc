using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Chilkat {
public class DataRateEventArgs : EventArgs, IDisposable  {
    /// <summary>
    /// The count is a long, so totals above 2 GB are kept. The rate is a uint, capping it at
    /// 4,294,967,295 bytes per second.
    /// </summary>
    long m_byteCount;
    uint m_bytesPerSec;

    public DataRateEventArgs(long byteCount, uint bytesPerSec) {
        m_byteCount = byteCount;
        m_bytesPerSec = bytesPerSec;
    }
    public long ByteCount {
        get {
            return m_byteCount; } }
    public uint BytesPerSec {
        get {
            return m_bytesPerSec; } }

    /// <summary>
    /// Holds nothing to release. Dispose exists so that args can be used in using blocks and
    /// handled like the other disposable wrappers.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)  {
    }
    public void Dispose() {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}

}

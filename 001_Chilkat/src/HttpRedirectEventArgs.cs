using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Chilkat {
public class HttpRedirectEventArgs : EventArgs, IDisposable  {
    string m_originalUrl;
    string m_redirectUrl;
    bool m_abort;

    /// <summary>
    /// Both pointers are decoded as UTF-8 once, at construction. Later changes to the native
    /// buffers do not affect the stored strings, and the buffers do not need to outlive this
    /// object.
    /// </summary>
    unsafe public HttpRedirectEventArgs(sbyte* originalUrl, sbyte* redirectUrl) {
        // The redirect proceeds by default. A handler sets Abort to true to refuse it, and the
        // value is read back after the handlers return. If several handlers run, the last write
        // wins.
        m_abort = false;
        m_originalUrl = CkMarshal.Utf8ToString(originalUrl);
        m_redirectUrl = CkMarshal.Utf8ToString(redirectUrl);
        GC.KeepAlive(this);
    }
    public string OriginalUrl {
        get {
            return m_originalUrl; } }
    public string RedirectUrl {
        get {
            return m_redirectUrl; } }
    public bool Abort {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            return m_abort; }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            m_abort = value; } }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)  {
    }
    public void Dispose() {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        GC.KeepAlive(this); }
}

}

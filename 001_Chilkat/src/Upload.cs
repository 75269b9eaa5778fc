namespace Chilkat {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// C# wrapper class for Upload
  /// </summary>
  public partial class Upload : System.IDisposable
  {
    // Private class variables (per instance of this object):
    private object m_lockImpl;
    // A pointer to the implementation object which FFIs to Chilkat shared library.
    private unsafe ClsUpload* m_impl;

    /// <summary>
    /// THIS METHOD SHOULD NEVER BE CALLED FROM .NET
    /// </summary>
    /// <returns>Unmanaged ClsUpload object.</returns>
    public unsafe void* getImpl()
    {
      return ((void*)m_impl);
    }

    /// <summary>
    /// This property is only for internal use when integrating Chilkat into an
    /// environment.
    /// </summary>
    public bool EnableEvents {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return true; }
      [param: MarshalAs(UnmanagedType.U1)]
      set {
        // Do nothing...
      }
    }

    /// <summary>
    /// The handler prototype for the OnAbortCheck event.
    /// </summary>
    public delegate void AbortCheckEventHandler(object sender,AbortCheckEventArgs args);

    public event AbortCheckEventHandler OnAbortCheck ;

    // The event invokation method
    protected void raise_OnAbortCheck(object value0,AbortCheckEventArgs value1) {
      AbortCheckEventHandler handler = OnAbortCheck;
      if (handler != null) handler(value0,value1);
    }

    public void FireAbortCheck(object sender,AbortCheckEventArgs args) {
      AbortCheckEventHandler handler = OnAbortCheck;
      if (handler != null) {
        handler(sender,args);
      }
    }

    /// <summary>
    /// The handler prototype for the OnPercentDone event.
    /// </summary>
    public delegate void PercentDoneEventHandler(object sender,PercentDoneEventArgs args);

    public event PercentDoneEventHandler OnPercentDone ;

    // The event invokation method
    protected void raise_OnPercentDone(object value0,PercentDoneEventArgs value1) {
      PercentDoneEventHandler handler = OnPercentDone;
      if (handler != null) handler(value0,value1);
    }

    public void FirePercentDone(object sender,PercentDoneEventArgs args) {
      PercentDoneEventHandler handler = OnPercentDone;
      if (handler != null) {
        handler(sender,args);
      }
    }

    /// <summary>
    /// The handler prototype for the OnProgressInfo event.
    /// </summary>
    public delegate void ProgressInfoEventHandler(object sender,ProgressInfoEventArgs args);

    public event ProgressInfoEventHandler OnProgressInfo ;

    // The event invokation method
    protected void raise_OnProgressInfo(object value0,ProgressInfoEventArgs value1) {
      ProgressInfoEventHandler handler = OnProgressInfo;
      if (handler != null) handler(value0,value1);
    }

    public void FireProgressInfo(object sender,ProgressInfoEventArgs args) {
      ProgressInfoEventHandler handler = OnProgressInfo;
      if (handler != null) {
        handler(sender,args);
      }
    }

    /// <summary>
    /// The handler prototype for the OnTextData event.
    /// </summary>
    public delegate void TextDataEventHandler(object sender,TextDataEventArgs args);

    public event TextDataEventHandler OnTextData ;

    // The event invokation method
    protected void raise_OnTextData(object value0,TextDataEventArgs value1) {
      TextDataEventHandler handler = OnTextData;
      if (handler != null) handler(value0,value1);
    }

    public void FireTextData(object sender,TextDataEventArgs args) {
      TextDataEventHandler handler = OnTextData;
      if (handler != null) {
        handler(sender,args);
      }
    }

    /// <summary>
    /// The handler prototype for the OnBinaryData event.
    /// </summary>
    public delegate void BinaryDataEventHandler(object sender,BinaryDataEventArgs args);

    public event BinaryDataEventHandler OnBinaryData ;

    // The event invokation method
    protected void raise_OnBinaryData(object value0,BinaryDataEventArgs value1) {
      BinaryDataEventHandler handler = OnBinaryData;
      if (handler != null) handler(value0,value1);
    }

    public void FireBinaryData(object sender,BinaryDataEventArgs args) {
      BinaryDataEventHandler handler = OnBinaryData;
      if (handler != null) {
        handler(sender,args);
      }
    }

    /// <summary>
    /// The handler prototype for the OnTaskCompleted event.
    /// </summary>
    public delegate void TaskCompletedEventHandler(object sender,TaskCompletedEventArgs args);

    public event TaskCompletedEventHandler OnTaskCompleted ;

    // The event invokation method
    protected void raise_OnTaskCompleted(object value0,TaskCompletedEventArgs value1) {
      TaskCompletedEventHandler handler = OnTaskCompleted;
      if (handler != null) handler(value0,value1);
    }

    public void FireTaskCompleted(object sender,TaskCompletedEventArgs args) {
      TaskCompletedEventHandler handler = OnTaskCompleted;
      if (handler != null) {
        handler(sender,args);
      }
    }
    /// <summary>
    /// Maximum upload send rate, in bytes per second (approximate). A value of 0 indicates no
    /// throttle limit.
    /// </summary>
    public unsafe int BandwidthThrottleUp {
      get {
        ClsUpload* impl = m_impl;
        if (impl == null) return 0;
        // This getter hands the pointer over as the shared TCP base type; the native side reads
        // the throttle from that layout. Read-only here, and 0 means no throttle or no native
        // object.
        int retVal = NativeMethods.GetBandwidthThrottleUp(((_clsTcp*)impl));
        GC.KeepAlive(this);
        return retVal;
      }
    }

    /// <summary>
    /// Size of POST data chunks in bytes.
    /// </summary>
    public unsafe int ChunkSize {
      get {
        ClsUpload* impl = m_impl;
        if (impl == null) return 0;
        // ChunkSize sets how the POST body is split into pieces on the native side; with no native
        // object it reads 0 and setting it does nothing.
        int retVal = NativeMethods.GetChunkSize(impl);
        GC.KeepAlive(this);
        return retVal;
      }
      set {
        ClsUpload* impl = m_impl;
        if (impl != null) {
          NativeMethods.SetChunkSize(impl,value);
        GC.KeepAlive(this);
        }
      }
    }

    /// <summary>
    /// Controls whether the "Expect: 100-continue" header is sent in HTTP POST requests.
    /// </summary>
    public unsafe bool Expect100Continue {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        ClsUpload* impl = m_impl;
        if (impl == null) return false;
        // Reads false with no native object, the same value as "header off".
        bool retVal = NativeMethods.GetExpect100Continue(impl);
        GC.KeepAlive(this);
        return retVal;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set {
        ClsUpload* impl = m_impl;
        if (impl != null) {
          NativeMethods.SetExpect100Continue(impl,value);
        GC.KeepAlive(this);
        }
      }
    }

    /// <summary>
    /// This is idle timeout for the HTTP POST. If no bytes are sent from the client for the
    /// IdleTimeoutMs amount of time, then the upload is automatically aborted.
    /// </summary>
    public unsafe int IdleTimeoutMs {
      get {
        ClsUpload* impl = m_impl;
        if (impl == null) return 0;
        // 0 is also returned when there is no native object, so it cannot be told apart from a
        // stored 0.
        int retVal = NativeMethods.GetIdleTimeoutMs(impl);
        GC.KeepAlive(this);
        return retVal;
      }
      set {
        ClsUpload* impl = m_impl;
        if (impl != null) {
          NativeMethods.SetIdleTimeoutMs(impl,value);
        GC.KeepAlive(this);
        }
      }
    }

    /// <summary>
    /// The number of bytes actually sent in the HTTP POST request.
    /// </summary>
    public unsafe uint NumBytesSent {
      get {
        ClsUpload* impl = m_impl;
        if (impl == null) return 0;
        // Unsigned 32-bit, so counts above 4294967295 bytes cannot be shown.
        uint retVal = NativeMethods.GetNumBytesSent(impl);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    /// <summary>
    /// The percentage of bytes uploaded so far in the POST, from 0 to 100.
    /// </summary>
    public unsafe uint PercentUploaded {
      get {
        ClsUpload* impl = m_impl;
        if (impl == null) return 0;
        // Expected range 0 to 100; with no native object it reads 0.
        uint retVal = NativeMethods.GetPercentUploaded(impl);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    /// <summary>
    /// The port of the HTTP host to connect to.
    /// </summary>
    public unsafe int Port {
      get {
        ClsUpload* impl = m_impl;
        if (impl == null) return 0;
        // Reads 0 with no native object; no range check is done here, any int goes to native code.
        int retVal = NativeMethods.GetPort(impl);
        GC.KeepAlive(this);
        return retVal;
      }
      set {
        ClsUpload* impl = m_impl;
        if (impl != null) {
          NativeMethods.SetPort(impl,value);
        GC.KeepAlive(this);
        }
      }
    }

    /// <summary>
    /// If true, will use IPv6 for HTTP connections (if possible).
    /// </summary>
    public unsafe bool PreferIpv6 {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        ClsUpload* impl = m_impl;
        if (impl == null) return false;
        // Handed over as the TCP base type, like BandwidthThrottleUp.
        bool retVal = NativeMethods.GetPreferIpv6(((_clsTcp*)impl));
        GC.KeepAlive(this);
        return retVal;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set {
        ClsUpload* impl = m_impl;
        if (impl != null) {
          // The same cast as the getter, so both read and write the same field of the base.
          NativeMethods.SetPreferIpv6(((_clsTcp*)impl),value);
        GC.KeepAlive(this);
        }
      }
    }

    /// <summary>
    /// The port of the HTTP proxy (if any).
    /// </summary>
    public unsafe int ProxyPort {
      get {
        ClsUpload* impl = m_impl;
        if (impl == null) return 0;
        // 0 comes back both for "no proxy port set" and for no native object.
        int retVal = NativeMethods.GetProxyPort(impl);
        GC.KeepAlive(this);
        return retVal;
      }
      set {
        ClsUpload* impl = m_impl;
        if (impl != null) {
          NativeMethods.SetProxyPort(impl,value);
        GC.KeepAlive(this);
        }
      }
    }

    /// <summary>
    /// The HTTP response status code from the last upload. Typical response statuses are
    /// 200 (OK), 404 (Not Found), etc.
    /// </summary>
    public unsafe int ResponseStatus {
      get {
        ClsUpload* impl = m_impl;
        if (impl == null) return 0;
        // 0 means no upload has finished or there is no native object; it is never a real HTTP
        // status.
        int retVal = NativeMethods.GetResponseStatus(impl);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    /// <summary>
    /// If true, the upload is sent over an SSL/TLS connection.
    /// </summary>
    public unsafe bool Ssl {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        ClsUpload* impl = m_impl;
        if (impl == null) return false;
        // Reads false with no native object, the same as a plain connection.
        bool retVal = NativeMethods.GetSsl(impl);
        GC.KeepAlive(this);
        return retVal;
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set {
        ClsUpload* impl = m_impl;
        if (impl != null) {
          NativeMethods.SetSsl(impl,value);
        GC.KeepAlive(this);
        }
      }
    }

    /// <summary>
    /// The total size of the upload in bytes.
    /// </summary>
    public unsafe uint TotalUploadSize {
      get {
        ClsUpload* impl = m_impl;
        if (impl == null) return 0;
        // Also unsigned 32-bit; with NumBytesSent it gives the percentage, e.g. 250 sent of 1000
        // total is 25.
        uint retVal = NativeMethods.GetTotalUploadSize(impl);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    /// <summary>
    /// True while an upload is in progress.
    /// </summary>
    public unsafe bool UploadInProgress {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        ClsUpload* impl = m_impl;
        if (impl == null) return false;
        // Reads false with no native object, so "not started" and "no object" look the same.
        bool retVal = NativeMethods.GetUploadInProgress(impl);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    /// <summary>
    /// Indicates whether the last upload succeeded.
    /// </summary>
    public unsafe bool UploadSuccess {
      [return: MarshalAs(UnmanagedType.U1)]
      get {
        ClsUpload* impl = m_impl;
        if (impl == null) return false;
        // Reads false both after a failed upload and when there is no native object; check
        // ResponseStatus too.
        bool retVal = NativeMethods.GetUploadSuccess(impl);
        GC.KeepAlive(this);
        return retVal;
      }
    }

    // Dispose pattern:
    // http://msdn.microsoft.com/en-us/library/b1yfkh5e(v=vs.71).aspx
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
      // True comes from Dispose(); false comes from the finalizer, where only the native side may
      // be touched.
      if (bDisposing)
        ReleaseImpl();
      else {
        FinalizeImpl();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // Stops the finalizer from freeing the native object a second time after it has been
      // released here.
      System.GC.SuppressFinalize(this);
    // Keeps the wrapper alive through the release call above.
    GC.KeepAlive(this);
    }
  }

}

/*
 * Wraps a native session object reached through the pointer m_impl, and forwards each property
 * read or write to a static Module1 function. Each accessor returns false or 0, or drops the
 * write, when m_impl is null. After a native call it calls GC.KeepAlive, so the wrapper stays
 * reachable until the call returns. Six event kinds each keep one multicast delegate field, with
 * subscription synchronized on the instance, and both a protected raise_ method and a public Fire
 * method invoke the current subscribers. Disposal dispatches to jdo or jdp according to the
 * disposing flag.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
namespace Chilkat {
public partial class Ssh: IDisposable {
  private object m_lockImpl;
  private unsafe ClsSsh *m_impl;
 
  /// <summary>
  /// Returns the pointer without calling GC.KeepAlive, so a caller that uses it must keep this
  /// wrapper reachable itself; the result is null when no native object is held.
  /// </summary>
  public unsafe void * getImpl()
    {
    return m_impl;
    }
 
  public bool EnableEvents
    {
    [return:MarshalAs(UnmanagedType.U1)]
    get {
      // Reads always report true and writes are discarded, so events cannot be switched off
      // through this property.
      return true;
    }
    [param:MarshalAs(UnmanagedType.U1)]
    set {
    }
  }
 
  /// <summary>
  /// Each delegate type pairs with one private field and one public event below.
  /// </summary>
  public delegate void AbortCheckEventHandler(Object sender, AbortCheckEventArgs args);
  public delegate void BinaryDataEventHandler(Object sender, BinaryDataEventArgs args);
  public delegate void PercentDoneEventHandler(Object sender, PercentDoneEventArgs args);
  public delegate void ProgressInfoEventHandler(Object sender, ProgressInfoEventArgs args);
  public delegate void TaskCompletedEventHandler(Object sender, TaskCompletedEventArgs args);
  public delegate void TextDataEventHandler(Object sender, TextDataEventArgs args);
 
  /// <summary>
  /// Null until the first subscriber is added; removing the last subscriber returns it to null,
  /// which the raise and Fire methods treat as nothing to call.
  /// </summary>
  private AbortCheckEventHandler m_abortCheck;
  public event AbortCheckEventHandler OnAbortCheck {
    // Synchronized locks on this instance, so add and remove calls on any of the six events run
    // one at a time and no subscription is lost to a race on the field.
    [MethodImpl(MethodImplOptions.Synchronized)]
    add {
      m_abortCheck += value;
      GC.KeepAlive(this);
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      m_abortCheck -= value;
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  protected void raise_OnAbortCheck(Object value0,AbortCheckEventArgs value1)
    {
    // Copying the field to a local before the null test means a handler removed on another thread
    // between the test and the call cannot cause a null dereference; handlers captured in the copy
    // still run.
    AbortCheckEventHandler handler = m_abortCheck;
    if (handler != null)
      {
      handler(value0,value1);
      }
    }

  /// <summary>
  /// Behaves the same as raise_OnAbortCheck but is public, so code outside the class can invoke the
  /// subscribers; with no subscribers the call does nothing.
  /// </summary>
  public void FireAbortCheck(Object sender, AbortCheckEventArgs args)
    {
    AbortCheckEventHandler handler = m_abortCheck;
    if (handler != null)
      {
      handler(sender,args);
      }
    }
 
  private PercentDoneEventHandler m_percentDone;
  public event PercentDoneEventHandler OnPercentDone {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add {
      m_percentDone += value;
      GC.KeepAlive(this);
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      m_percentDone -= value;
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  protected void raise_OnPercentDone(Object value0,PercentDoneEventArgs value1)
    {
    // value0 is passed through as the sender, so handlers see whatever object the caller supplies,
    // not necessarily this instance.
    PercentDoneEventHandler handler = m_percentDone;
    if (handler != null)
      {
      handler(value0,value1);
      }
    }

  /// <summary>
  /// Subscribers run synchronously on the caller's thread in subscription order, and an exception
  /// from one of them stops the rest and propagates to the caller.
  /// </summary>
  public void FirePercentDone(Object sender, PercentDoneEventArgs args)
    {
    PercentDoneEventHandler handler = m_percentDone;
    if (handler != null)
      {
      handler(sender,args);
      }
    }
 
  private ProgressInfoEventHandler m_progressInfo;
  public event ProgressInfoEventHandler OnProgressInfo {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add {
      m_progressInfo += value;
      GC.KeepAlive(this);
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      m_progressInfo -= value;
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  protected void raise_OnProgressInfo(Object value0,ProgressInfoEventArgs value1)
    {
    ProgressInfoEventHandler handler = m_progressInfo;
    if (handler != null)
      {
      handler(value0,value1);
      }
    }

  public void FireProgressInfo(Object sender, ProgressInfoEventArgs args)
    {
    ProgressInfoEventHandler handler = m_progressInfo;
    if (handler != null)
      {
      handler(sender,args);
      }
    }
 
  private TextDataEventHandler m_textData;
  public event TextDataEventHandler OnTextData {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add {
      m_textData += value;
      GC.KeepAlive(this);
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      m_textData -= value;
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  protected void raise_OnTextData(Object value0,TextDataEventArgs value1)
    {
    TextDataEventHandler handler = m_textData;
    if (handler != null)
      {
      handler(value0,value1);
      }
    }

  public void FireTextData(Object sender, TextDataEventArgs args)
    {
    TextDataEventHandler handler = m_textData;
    if (handler != null)
      {
      handler(sender,args);
      }
    }
 
  private BinaryDataEventHandler m_binaryData;
  public event BinaryDataEventHandler OnBinaryData {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add {
      m_binaryData += value;
      GC.KeepAlive(this);
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      m_binaryData -= value;
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  protected void raise_OnBinaryData(Object value0,BinaryDataEventArgs value1)
    {
    BinaryDataEventHandler handler = m_binaryData;
    if (handler != null)
      {
      handler(value0,value1);
      }
    }

  public void FireBinaryData(Object sender, BinaryDataEventArgs args)
    {
    BinaryDataEventHandler handler = m_binaryData;
    if (handler != null)
      {
      handler(sender,args);
      }
    }
 
  private TaskCompletedEventHandler m_taskCompleted;
  public event TaskCompletedEventHandler OnTaskCompleted {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add {
      m_taskCompleted += value;
      GC.KeepAlive(this);
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove {
      m_taskCompleted -= value;
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  protected void raise_OnTaskCompleted(Object value0,TaskCompletedEventArgs value1)
    {
    TaskCompletedEventHandler handler = m_taskCompleted;
    if (handler != null)
      {
      handler(value0,value1);
      }
    }

  public void FireTaskCompleted(Object sender, TaskCompletedEventArgs args)
    {
    TaskCompletedEventHandler handler = m_taskCompleted;
    if (handler != null)
      {
      handler(sender,args);
      }
    }

  // PropertyCodeGen: ReadOnlyIntProperty
  public unsafe int AuthFailReason
    {
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        // A missing native object yields 0, which the caller cannot tell apart from a native
        // result of 0.
        return 0;
      }
      int retVal = Module1.gzi(impl);
      GC.KeepAlive(this);
      return retVal;
    }
  }

  // PropertyCodeGen: BoolProperty
  public unsafe bool CaretControl
    {
    [return:MarshalAs(UnmanagedType.U1)]
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return false;
      }
      // Calls Module1.gzh directly with the ClsSsh pointer; a false result may also mean there is
      // no native object, so it does not prove the option is off.
      bool retVal = Module1.gzh(impl);
      GC.KeepAlive(this);
      return retVal;
    }
    [param:MarshalAs(UnmanagedType.U1)]
    set {
      ClsSsh *impl = m_impl;
      if (impl != null) {
        Module1.gzg(impl, value);
        GC.KeepAlive(this);
      }
    }
  }

  // PropertyCodeGen: ReadOnlyIntProperty
  public unsafe int ChannelOpenFailCode
    {
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return 0;
      }
      int retVal = Module1.gzf(impl);
      GC.KeepAlive(this);
      return retVal;
    }
  }

  // PropertyCodeGen: IntProperty
  public unsafe int ClientPort
    {
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return 0;
      }
      // The ClsSsh pointer is passed as _clsTcp*, so this accessor relies on the native object
      // being usable through that type; ConnectTimeoutMs, PreferIpv6, SoRcvBuf, SoSndBuf and
      // TcpNoDelay do the same.
      int retVal = Module1.gto((_clsTcp *)impl);
      GC.KeepAlive(this);
      return retVal;
    }
    set {
      ClsSsh *impl = m_impl;
      if (impl != null) {
        // The write is dropped silently when there is no native object, so a later read returns 0
        // rather than the value that was set.
        Module1.gtn((_clsTcp *)(impl), value);
        GC.KeepAlive(this);
      }
    }
  }

  // PropertyCodeGen: IntProperty
  public unsafe int ConnectTimeoutMs
    {
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return 0;
      }
      int retVal = Module1.fzc((_clsTcp *)impl);
      GC.KeepAlive(this);
      return retVal;
    }
    set {
      ClsSsh *impl = m_impl;
      if (impl != null) {
        Module1.fzb((_clsTcp *)(impl), value);
        GC.KeepAlive(this);
      }
    }
  }

  // PropertyCodeGen: ReadOnlyIntProperty
  public unsafe int DisconnectCode
    {
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return 0;
      }
      int retVal = Module1.gzb(impl);
      GC.KeepAlive(this);
      return retVal;
    }
  }

  // PropertyCodeGen: BoolProperty
  public unsafe bool EnableCompression
    {
    [return:MarshalAs(UnmanagedType.U1)]
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return false;
      }
      bool retVal = Module1.gyz(impl);
      GC.KeepAlive(this);
      return retVal;
    }
    [param:MarshalAs(UnmanagedType.U1)]
    set {
      ClsSsh *impl = m_impl;
      if (impl != null) {
        Module1.gyy(impl, value);
        GC.KeepAlive(this);
      }
    }
  }

  // PropertyCodeGen: IntProperty
  public unsafe int IdleTimeoutMs
    {
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return 0;
      }
      int retVal = Module1.gys(impl);
      GC.KeepAlive(this);
      return retVal;
    }
    set {
      ClsSsh *impl = m_impl;
      if (impl != null) {
        // The value is forwarded unchanged with no range check in this wrapper, so zero or
        // negative values reach the native setter as given.
        Module1.gyr(impl, value);
        GC.KeepAlive(this);
      }
    }
  }

  // PropertyCodeGen: ReadOnlyBoolProperty
  public unsafe bool IsConnected
    {
    [return:MarshalAs(UnmanagedType.U1)]
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return false;
      }
      // With no native object this reports false, the same answer as a native object that is not
      // connected.
      bool retVal = Module1.gyq(impl);
      GC.KeepAlive(this);
      return retVal;
    }
  }

  // PropertyCodeGen: BoolProperty
  public unsafe bool KeepSessionLog
    {
    [return:MarshalAs(UnmanagedType.U1)]
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return false;
      }
      bool retVal = Module1.gyp(impl);
      GC.KeepAlive(this);
      return retVal;
    }
    [param:MarshalAs(UnmanagedType.U1)]
    set {
      ClsSsh *impl = m_impl;
      if (impl != null) {
        // GC.KeepAlive sits inside the null check, so it runs only when a native call was actually
        // made.
        Module1.gyo(impl, value);
        GC.KeepAlive(this);
      }
    }
  }

  // PropertyCodeGen: IntProperty
  public unsafe int MaxPacketSize
    {
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return 0;
      }
      int retVal = Module1.gyn(impl);
      GC.KeepAlive(this);
      return retVal;
    }
    set {
      ClsSsh *impl = m_impl;
      if (impl != null) {
        Module1.gym(impl, value);
        GC.KeepAlive(this);
      }
    }
  }

  // PropertyCodeGen: ReadOnlyIntProperty
  public unsafe int NumOpenChannels
    {
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return 0;
      }
      // A result of 0 can mean either no open channels or no native object.
      int retVal = Module1.gyl(impl);
      GC.KeepAlive(this);
      return retVal;
    }
  }

  // PropertyCodeGen: ReadOnlyBoolProperty
  public unsafe bool PasswordChangeRequested
    {
    [return:MarshalAs(UnmanagedType.U1)]
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return false;
      }
      bool retVal = Module1.gyk(impl);
      GC.KeepAlive(this);
      return retVal;
    }
  }

  // PropertyCodeGen: BoolProperty
  public unsafe bool PreferIpv6
    {
    [return:MarshalAs(UnmanagedType.U1)]
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return false;
      }
      bool retVal = Module1.dbp((_clsTcp *)impl);
      GC.KeepAlive(this);
      return retVal;
    }
    [param:MarshalAs(UnmanagedType.U1)]
    set {
      ClsSsh *impl = m_impl;
      if (impl != null) {
        Module1.dbo((_clsTcp *)(impl), value);
        GC.KeepAlive(this);
      }
    }
  }

  // PropertyCodeGen: IntProperty
  public unsafe int ReadTimeoutMs
    {
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return 0;
      }
      int retVal = Module1.gyj(impl);
      GC.KeepAlive(this);
      return retVal;
    }
    set {
      ClsSsh *impl = m_impl;
      if (impl != null) {
        Module1.gyi(impl, value);
        GC.KeepAlive(this);
      }
    }
  }

  // PropertyCodeGen: IntProperty
  public unsafe int SocksPort
    {
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return 0;
      }
      // SOCKS settings pass the pointer as _clsSocksClient*, a different type from the TCP
      // accessors, so this accessor relies on the native object being usable through that type as
      // well.
      int retVal = Module1.dam((_clsSocksClient *)impl);
      GC.KeepAlive(this);
      return retVal;
    }
    set {
      ClsSsh *impl = m_impl;
      if (impl != null) {
        Module1.dal((_clsSocksClient *)(impl), value);
        GC.KeepAlive(this);
      }
    }
  }

  // PropertyCodeGen: IntProperty
  public unsafe int SocksVersion
    {
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return 0;
      }
      int retVal = Module1.dai((_clsSocksClient *)impl);
      GC.KeepAlive(this);
      return retVal;
    }
    set {
      ClsSsh *impl = m_impl;
      if (impl != null) {
        // Any int is forwarded to Module1.dah; the wrapper does not check which versions are
        // valid.
        Module1.dah((_clsSocksClient *)(impl), value);
        GC.KeepAlive(this);
      }
    }
  }

  // PropertyCodeGen: ReadOnlyIntProperty
  public unsafe int SoRcvBuf
    {
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return 0;
      }
      // No setter is exposed for SoRcvBuf or SoSndBuf, so the buffer sizes can only be read
      // through this wrapper.
      int retVal = Module1.dag((_clsTcp *)impl);
      GC.KeepAlive(this);
      return retVal;
    }
  }

  // PropertyCodeGen: ReadOnlyIntProperty
  public unsafe int SoSndBuf
    {
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return 0;
      }
      int retVal = Module1.daf((_clsTcp *)impl);
      GC.KeepAlive(this);
      return retVal;
    }
  }

  // PropertyCodeGen: BoolProperty
  public unsafe bool StderrToStdout
    {
    [return:MarshalAs(UnmanagedType.U1)]
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return false;
      }
      bool retVal = Module1.gyd(impl);
      GC.KeepAlive(this);
      return retVal;
    }
    [param:MarshalAs(UnmanagedType.U1)]
    set {
      ClsSsh *impl = m_impl;
      if (impl != null) {
        Module1.gyc(impl, value);
        GC.KeepAlive(this);
      }
    }
  }

  // PropertyCodeGen: BoolProperty
  public unsafe bool StripColorCodes
    {
    [return:MarshalAs(UnmanagedType.U1)]
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return false;
      }
      bool retVal = Module1.gyb(impl);
      GC.KeepAlive(this);
      return retVal;
    }
    [param:MarshalAs(UnmanagedType.U1)]
    set {
      ClsSsh *impl = m_impl;
      if (impl != null) {
        Module1.gya(impl, value);
        GC.KeepAlive(this);
      }
    }
  }

  // PropertyCodeGen: ReadOnlyBoolProperty
  public unsafe bool TcpNoDelay
    {
    [return:MarshalAs(UnmanagedType.U1)]
    get {
      ClsSsh *impl = m_impl;
      if (impl == null) {
        return false;
      }
      // No setter is exposed, so this flag can only be read here, and it reports false when no
      // native object exists.
      bool retVal = Module1.ggw((_clsTcp *)impl);
      GC.KeepAlive(this);
      return retVal;
    }
  }

  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    // An explicit Dispose reaches jdo, while a call with disposing false reaches jdp instead.
    if (disposing) {
      this.jdo();
      }
    else {
      this.jdp();
      }
    }
 
  public void Dispose()
    {
    // Dispose(true) runs first; SuppressFinalize is reached only if it returns normally, so an
    // exception there leaves finalization enabled.
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
    }
 }
}

/*
 * Wraps a native mail-manager object, held as the raw pointer m_impl, in a managed class that
 * exposes its settings and status as properties and relays five kinds of notification as .NET
 * events. Every property except EnableEvents copies m_impl into a local and returns false or 0, or
 * ignores the write, when that pointer is null. Otherwise it forwards to the matching
 * MailManNative getter or setter and then calls GC.KeepAlive(this). Event handlers live in private
 * multicast delegate fields that change under a per-instance lock and are invoked from a snapshot
 * by the raise_ and Fire methods. Dispose(true) releases managed state, then native state, and
 * suppresses finalization.
 */
namespace Chilkat {

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


public partial class MailMan : IDisposable {
    private Object m_lockImpl;
    /// <summary>
    /// Pointer passed to every MailManNative call in this class; accessors test it for null before
    /// each use and treat null as having no native object, returning defaults instead of
    /// dereferencing it.
    /// </summary>
    private unsafe ClsMailMan* m_impl;


/// <summary>
/// Protected and virtual, so a derived class can override it; an override that never calls this
/// method would leave ReleaseNative uncalled.
/// </summary>
[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
{
    // When disposing is true managed state is released first; the native object is freed on both
    // paths, since Dispose() suppresses the finalizer.
    if (disposing) {
        // When disposing is false, managed objects referenced by this one may already have been
        // finalized, which is why they are left alone on that path.
        ReleaseManaged();
    }
    // Runs after ReleaseManaged, so any managed cleanup happens while the native object still
    // exists.
    ReleaseNative();
}

/// <summary>
/// Public IDisposable entry point, the one a using block calls; it hands off to the virtual
/// overload with disposing set to true.
/// </summary>
public void Dispose()
{
    Dispose(true);
    // Once Dispose has run, the finalizer is skipped; Dispose(true) has already called
    // ReleaseNative.
    GC.SuppressFinalize(this);
    // Keeps this instance reachable until SuppressFinalize has returned, so the object cannot
    // become eligible for finalization partway through its own Dispose call.
    GC.KeepAlive(this);
}


    /// <summary>
    /// Unlike the property accessors, this does not call GC.KeepAlive after handing out the
    /// pointer, so a caller must keep this MailMan reachable and undisposed for as long as it uses
    /// the returned value.
    /// </summary>
    public unsafe void*
    getImpl()
    {
        return m_impl;
    }

    public bool EnableEvents {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
            return true;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
        }
    }

    /// <summary>
    /// The five handler delegate types follow the (sender, args) shape of .NET event handlers; each
    /// pairs with one private backing field and one custom event below.
    /// </summary>
    public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);

    public delegate void EmailReceivedEventHandler(object sender, EmailEventArgs args);

    public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);

    public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);

    public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);


    /// <summary>
    /// Each field is null when nothing is subscribed, or a multicast delegate whose invocation list
    /// runs in subscription order.
    /// </summary>
    private AbortCheckEventHandler abortCheckHandler;
    private ProgressInfoEventHandler progressInfoHandler;
    private PercentDoneEventHandler percentDoneHandler;
    private TaskCompletedEventHandler taskCompletedHandler;
    private EmailReceivedEventHandler emailReceivedHandler;


    public event AbortCheckEventHandler OnAbortCheck
    {
        // Synchronized on an instance accessor locks on this object, so adds and removes on all
        // five events serialize with one another and with any outside code that locks the same
        // MailMan instance.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            // Delegate.Combine builds a new delegate rather than changing the old one, so a thread
            // already holding a snapshot still sees a complete list; a null value leaves the field
            // unchanged, and the first subscriber turns null into a one-entry delegate.
            abortCheckHandler = (Chilkat.MailMan.AbortCheckEventHandler)System.Delegate.Combine(abortCheckHandler, value);
            GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            // Delegate.Remove drops the last matching occurrence of value; a handler that was
            // never added leaves the field unchanged, and removing the only handler sets it back
            // to null, which every raise and Fire method checks for.
            abortCheckHandler = (Chilkat.MailMan.AbortCheckEventHandler)System.Delegate.Remove(abortCheckHandler, value);
            GC.KeepAlive(this);
        }
    }

    // Function to "fire" the event, just like an instance method of a C# class to fire an event
    [SpecialName]
    protected void raise_OnAbortCheck(Object sender, AbortCheckEventArgs args)
    {
        // The field is read once into a local, so a concurrent remove that sets it to null between
        // the check and the call cannot cause a NullReferenceException; a handler removed after
        // this read still runs for this one raise.
        AbortCheckEventHandler tempEvent = abortCheckHandler;
        if (tempEvent != null)
            tempEvent(sender, args);
    }

    /// <summary>
    /// Public counterpart of raise_OnAbortCheck with the same behavior, callable from outside this
    /// class and its subclasses; it takes no lock, so it can run while another thread is
    /// subscribing.
    /// </summary>
    public void FireAbortCheck(Object sender, AbortCheckEventArgs args)
    {
        AbortCheckEventHandler tempEvent = abortCheckHandler;
        // If a handler throws, the handlers after it in the list are skipped and the exception
        // reaches the caller of this method.
        if (tempEvent != null)
            tempEvent(sender, args);
    }



    public event ProgressInfoEventHandler OnProgressInfo
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            // A handler added twice runs twice for each raise and must be removed twice before it
            // stops being called.
            progressInfoHandler = (Chilkat.MailMan.ProgressInfoEventHandler)System.Delegate.Combine(progressInfoHandler, value);
            GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            progressInfoHandler = (Chilkat.MailMan.ProgressInfoEventHandler)System.Delegate.Remove(progressInfoHandler, value);
            GC.KeepAlive(this);
        }
    }

    // Function to "fire" the event, just like an instance method of a C# class to fire an event
    [SpecialName]
    protected void raise_OnProgressInfo(Object sender, ProgressInfoEventArgs args)
    {
        // C# offers no raise accessor syntax, so this method is reached only by calling it by
        // name, here or from a derived class.
        ProgressInfoEventHandler tempEvent = progressInfoHandler;
        if (tempEvent != null)
            tempEvent(sender, args);
    }

    /// <summary>
    /// sender is passed through unchanged, so handlers see whatever object the caller supplies, not
    /// necessarily this MailMan.
    /// </summary>
    public void FireProgressInfo(Object sender, ProgressInfoEventArgs args)
    {
        ProgressInfoEventHandler tempEvent = progressInfoHandler;
        if (tempEvent != null)
            tempEvent(sender, args);
    }



    public event PercentDoneEventHandler OnPercentDone
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            // Unsubscribing inside a handler takes effect only from the next raise, because the
            // running raise already holds its snapshot.
            percentDoneHandler = (Chilkat.MailMan.PercentDoneEventHandler)System.Delegate.Combine(percentDoneHandler, value);
            GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            percentDoneHandler = (Chilkat.MailMan.PercentDoneEventHandler)System.Delegate.Remove(percentDoneHandler, value);
            GC.KeepAlive(this);
        }
    }

    // Function to "fire" the event, just like an instance method of a C# class to fire an event
    [SpecialName]
    protected void raise_OnPercentDone(Object sender, PercentDoneEventArgs args)
    {
        PercentDoneEventHandler tempEvent = percentDoneHandler;
        if (tempEvent != null)
            tempEvent(sender, args);
    }

    /// <summary>
    /// Every handler in the list receives the same args instance, so a value one handler writes
    /// into it is visible to the handlers after it and to the caller once this returns.
    /// </summary>
    public void FirePercentDone(Object sender, PercentDoneEventArgs args)
    {
        PercentDoneEventHandler tempEvent = percentDoneHandler;
        if (tempEvent != null)
            tempEvent(sender, args);
    }



    public event TaskCompletedEventHandler OnTaskCompleted
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            // The lock guards only this field update; handlers are never invoked while it is held.
            taskCompletedHandler = (Chilkat.MailMan.TaskCompletedEventHandler)System.Delegate.Combine(taskCompletedHandler, value);
            GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            taskCompletedHandler = (Chilkat.MailMan.TaskCompletedEventHandler)System.Delegate.Remove(taskCompletedHandler, value);
            GC.KeepAlive(this);
        }
    }

    // Function to "fire" the event, just like an instance method of a C# class to fire an event
    [SpecialName]
    protected void raise_OnTaskCompleted(Object sender, TaskCompletedEventArgs args)
    {
        TaskCompletedEventHandler tempEvent = taskCompletedHandler;
        if (tempEvent != null)
            tempEvent(sender, args);
    }

    /// <summary>
    /// Handlers run synchronously on the calling thread, and this returns only after every
    /// subscribed TaskCompleted handler has finished.
    /// </summary>
    public void FireTaskCompleted(Object sender, TaskCompletedEventArgs args)
    {
        TaskCompletedEventHandler tempEvent = taskCompletedHandler;
        if (tempEvent != null)
            tempEvent(sender, args);
    }



    public event EmailReceivedEventHandler OnEmailReceived
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            // Same lock and Combine steps as the other four events; the five fields are
            // independent, so a subscription here does not affect the others.
            emailReceivedHandler = (Chilkat.MailMan.EmailReceivedEventHandler)System.Delegate.Combine(emailReceivedHandler, value);
            GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            emailReceivedHandler = (Chilkat.MailMan.EmailReceivedEventHandler)System.Delegate.Remove(emailReceivedHandler, value);
            GC.KeepAlive(this);
        }
    }

    // Function to "fire" the event, just like an instance method of a C# class to fire an event
    [SpecialName]
    protected void raise_OnEmailReceived(Object sender, EmailEventArgs args)
    {
        EmailReceivedEventHandler tempEvent = emailReceivedHandler;
        if (tempEvent != null)
            tempEvent(sender, args);
    }

    /// <summary>
    /// With no subscribers the call does nothing and args is left untouched.
    /// </summary>
    public void FireEmailReceived(Object sender, EmailEventArgs args)
    {
        EmailReceivedEventHandler tempEvent = emailReceivedHandler;
        if (tempEvent != null)
            tempEvent(sender, args);
    }

    public unsafe bool AllOrNone {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			// Copying the field to a local means the null test and the native call use the same
			// pointer value, even if the field changes in between.
			ClsMailMan* impl = m_impl;
            // Without a native object the getter reports false and the setter returns silently, so
            // a write made in that state is lost and a later read gives false, not the value
            // written.
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetAllOrNone(impl);
            // After m_impl has been read, this object has no further uses, so without KeepAlive
            // the GC could treat it as unreachable while the native call is still running on impl.
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            // The value goes straight to the native side; no copy is kept in a managed field, so
            // each read asks GetAllOrNone again.
            MailManNative.SetAllOrNone(impl, value);
            GC.KeepAlive(this);
        }
    }
    public unsafe bool AutoFix {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetAutoFix(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            // Setters do not check whether the value changed, so assigning the current value still
            // makes a native call.
            MailManNative.SetAutoFix(impl, value);
            GC.KeepAlive(this);
        }
    }
    public unsafe bool AutoGenMessageId {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetAutoGenMessageId(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetAutoGenMessageId(impl, value);
            GC.KeepAlive(this);
        }
    }
    public unsafe bool AutoSmtpRset {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetAutoSmtpRset(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetAutoSmtpRset(impl, value);
            GC.KeepAlive(this);
        }
    }
    public unsafe bool AutoUnwrapSecurity {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetAutoUnwrapSecurity(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetAutoUnwrapSecurity(impl, value);
            GC.KeepAlive(this);
        }
    }
    public unsafe bool EmbedCertChain {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetEmbedCertChain(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetEmbedCertChain(impl, value);
            GC.KeepAlive(this);
        }
    }
    public unsafe bool ImmediateDelete {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetImmediateDelete(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetImmediateDelete(impl, value);
            GC.KeepAlive(this);
        }
    }
    public unsafe bool IncludeRootCert {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetIncludeRootCert(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetIncludeRootCert(impl, value);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Read-only; without a native object it reports false, the same answer as a native object that
    /// reports no connection, so false alone does not show which case applies.
    /// </summary>
    public unsafe bool IsPop3Connected {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetIsPop3Connected(impl);
            GC.KeepAlive(this);
            return result;
        }
    }
    /// <summary>
    /// The wrapper holds no connection state of its own; each read asks GetIsSmtpConnected, so the
    /// result can differ between two consecutive reads.
    /// </summary>
    public unsafe bool IsSmtpConnected {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetIsSmtpConnected(impl);
            GC.KeepAlive(this);
            return result;
        }
    }
    /// <summary>
    /// Read-only; the 0 returned without a native object cannot be told apart from a native status
    /// of 0.
    /// </summary>
    public unsafe int LastSmtpStatus {
        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return 0;
            }
            int result = MailManNative.GetLastSmtpStatus(impl);
            GC.KeepAlive(this);
            return result;
        }
    }
    /// <summary>
    /// The setter forwards any int with no range check on the managed side; for example MailPort =
    /// 70000 reaches SetMailPort as 70000, and -1 passes through the same way.
    /// </summary>
    public unsafe int MailPort {
        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return 0;
            }
            int result = MailManNative.GetMailPort(impl);
            GC.KeepAlive(this);
            return result;
        }
        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetMailPort(impl, value);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// When m_impl is null, assigning MaxCount = 5 does nothing and a following read returns 0.
    /// </summary>
    public unsafe int MaxCount {
        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return 0;
            }
            int result = MailManNative.GetMaxCount(impl);
            GC.KeepAlive(this);
            return result;
        }
        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetMaxCount(impl, value);
            GC.KeepAlive(this);
        }
    }
    public unsafe bool OpaqueSigning {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetOpaqueSigning(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetOpaqueSigning(impl, value);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Read-only, with no setter; the value comes from the native object on every read and is 0
    /// when there is none.
    /// </summary>
    public unsafe int Pop3SessionId {
        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return 0;
            }
            int result = MailManNative.GetPop3SessionId(impl);
            GC.KeepAlive(this);
            return result;
        }
    }
    public unsafe bool Pop3SPA {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetPop3SPA(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetPop3SPA(impl, value);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Read-only status flag; like the other status getters it has no setter, and it reports false
    /// when m_impl is null.
    /// </summary>
    public unsafe bool Pop3SslServerCertVerified {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetPop3SslServerCertVerified(impl);
            GC.KeepAlive(this);
            return result;
        }
    }
    /// <summary>
    /// Pop3Stls and Pop3StlsIfPossible are separate native flags; each setter writes only its own
    /// flag, and the wrapper applies no rule between them.
    /// </summary>
    public unsafe bool Pop3Stls {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetPop3Stls(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetPop3Stls(impl, value);
            GC.KeepAlive(this);
        }
    }
    public unsafe bool Pop3StlsIfPossible {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetPop3StlsIfPossible(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetPop3StlsIfPossible(impl, value);
            GC.KeepAlive(this);
        }
    }
    public unsafe bool PopSsl {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetPopSsl(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetPopSsl(impl, value);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// The int is passed through unchanged in both directions, with no unit conversion or clamping
    /// on the managed side; 0 is also what a null m_impl yields.
    /// </summary>
    public unsafe int ReadTimeout {
        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return 0;
            }
            int result = MailManNative.GetReadTimeout(impl);
            GC.KeepAlive(this);
            return result;
        }
        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetReadTimeout(impl, value);
            GC.KeepAlive(this);
        }
    }
    public unsafe bool ResetDateOnLoad {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetResetDateOnLoad(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetResetDateOnLoad(impl, value);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// As with the other int setters, zero or negative values reach SetSendBufferSize without any
    /// managed check.
    /// </summary>
    public unsafe int SendBufferSize {
        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return 0;
            }
            int result = MailManNative.GetSendBufferSize(impl);
            GC.KeepAlive(this);
            return result;
        }
        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetSendBufferSize(impl, value);
            GC.KeepAlive(this);
        }
    }
    public unsafe bool SendIndividual {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetSendIndividual(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetSendIndividual(impl, value);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// SizeLimit = 0 on a live native object and a read with no native object both return 0, so 0
    /// alone does not show which case applies.
    /// </summary>
    public unsafe int SizeLimit {
        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return 0;
            }
            int result = MailManNative.GetSizeLimit(impl);
            GC.KeepAlive(this);
            return result;
        }
        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetSizeLimit(impl, value);
            GC.KeepAlive(this);
        }
    }
    public unsafe bool SmtpPipelining {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetSmtpPipelining(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetSmtpPipelining(impl, value);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// SmtpPort and MailPort are stored through different native calls, so setting one leaves the
    /// other unchanged on the managed side.
    /// </summary>
    public unsafe int SmtpPort {
        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return 0;
            }
            int result = MailManNative.GetSmtpPort(impl);
            GC.KeepAlive(this);
            return result;
        }
        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetSmtpPort(impl, value);
            GC.KeepAlive(this);
        }
    }
    public unsafe bool SmtpSsl {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetSmtpSsl(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetSmtpSsl(impl, value);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Read-only; as with Pop3SslServerCertVerified, false is returned both when the native object
    /// reports false and when m_impl is null.
    /// </summary>
    public unsafe bool SmtpSslServerCertVerified {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetSmtpSslServerCertVerified(impl);
            GC.KeepAlive(this);
            return result;
        }
    }
    /// <summary>
    /// StartTLS and StartTLSifPossible are written through separate native setters; this wrapper
    /// does not clear one when the other is set.
    /// </summary>
    public unsafe bool StartTLS {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetStartTLS(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetStartTLS(impl, value);
            GC.KeepAlive(this);
        }
    }
    public unsafe bool StartTLSifPossible {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetStartTLSifPossible(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetStartTLSifPossible(impl, value);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// Like the other pass-through flags, the value lives only in the native object and is read
    /// back through GetUseApop each time.
    /// </summary>
    public unsafe bool UseApop {
        [return: MarshalAs(UnmanagedType.U1)]

        get {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return false;
            }
            bool result = MailManNative.GetUseApop(impl);
            GC.KeepAlive(this);
            return result;
        }
        [param: MarshalAs(UnmanagedType.U1)]

        set {
			ClsMailMan* impl = m_impl;
            if (impl == null) {
                return;
            }
            MailManNative.SetUseApop(impl, value);
            GC.KeepAlive(this);
        }
    }
}

}

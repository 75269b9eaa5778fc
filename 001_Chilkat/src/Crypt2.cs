using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Chilkat {
public partial class Crypt2 : System.IDisposable {
    public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
    public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
    public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
    public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
    public delegate void TaskCompletedEventHandler(object sender,
        TaskCompletedEventArgs args);
    public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);

    private object m_lockImpl;
    unsafe private ClsCrypt2 * m_impl;
    Chilkat.Crypt2.AbortCheckEventHandler  AbortCheckEvent;
    Chilkat.Crypt2.PercentDoneEventHandler  PercentDoneEvent;
    Chilkat.Crypt2.ProgressInfoEventHandler  ProgressInfoEvent;
    Chilkat.Crypt2.TextDataEventHandler  TextDataEvent;
    Chilkat.Crypt2.BinaryDataEventHandler  BinaryDataEvent;
    Chilkat.Crypt2.TaskCompletedEventHandler  TaskCompletedEvent;
    /// <summary>
    /// Returns the raw native pointer without keeping this wrapper alive. The caller must hold a
    /// reference to the wrapper for as long as it uses the pointer, or the pointer may be released
    /// by finalization.
    /// </summary>
    unsafe public void* getImpl() {
        return m_impl; }
    unsafe public bool EnableEvents {
        // The U1 attributes marshal bool as a single byte at native boundaries. Here the getter
        // always reports true and the setter ignores its value, so events cannot be switched off
        // through this property.
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            return true; }
        [param: MarshalAs(UnmanagedType.U1)]
        set {} }
    /// <summary>
    /// This event is fired periodically to check for an abort and to provide status information.
    /// </summary>
    public event AbortCheckEventHandler OnAbortCheck {
        // Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
        // subscriber while the delegate field is combined and written back. Taking another lock on
        // this object elsewhere can contend with subscription.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add {
            // Delegate.Combine returns a new multicast delegate and leaves the old one unchanged.
            // Invokers that copied the old value keep a stable list. Combine with a null value
            // leaves the list unchanged.
            AbortCheckEvent = (AbortCheckEventHandler)System.Delegate.Combine(AbortCheckEvent, value);
            GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove {
            // Removes only the last matching occurrence of value, so a handler added twice needs
            // two removals. Removing an absent handler is a no-op, and removing the final handler
            // sets the field to null.
            AbortCheckEvent = (AbortCheckEventHandler)System.Delegate.Remove(AbortCheckEvent, value);
            GC.KeepAlive(this);
        }
    }
	[SpecialName]
	protected void raise_OnAbortCheck(object sender, AbortCheckEventArgs e) {
		// The field is copied once so that a remove on another thread between the null check and
		// the call cannot cause a null invocation. A handler removed after the copy may still run
		// this one time.
		AbortCheckEventHandler ev = AbortCheckEvent;
		if (ev != null) {
			ev(sender, e);
		}
	}
	/// <summary>
	/// This does the same as raise_OnAbortCheck but is public. Any caller, not only the native
	/// side, can raise the event with any sender and args. Handlers run on the caller's thread, and
	/// an exception from a handler propagates to the caller and stops later handlers.
	/// </summary>
	public void FireAbortCheck(object sender, AbortCheckEventArgs args) {
		AbortCheckEventHandler ev = AbortCheckEvent;

        if (ev != null) {
		      ev(sender, args);
        }
	}

    /// <summary>
    /// This event is fired periodically to provide information about the percent-done and to determine if the method call should abort.
    /// </summary>
    public event PercentDoneEventHandler OnPercentDone {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add {
            PercentDoneEvent = (PercentDoneEventHandler)System.Delegate.Combine(PercentDoneEvent, value);
            GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove {
            PercentDoneEvent = (PercentDoneEventHandler)System.Delegate.Remove(PercentDoneEvent, value);
            GC.KeepAlive(this);
        }
    }
	[SpecialName]
	protected void raise_OnPercentDone(object sender, PercentDoneEventArgs e) {
		PercentDoneEventHandler ev = PercentDoneEvent;
		if (ev != null) {
			ev(sender, e);
		}
	}
	public void FirePercentDone(object sender, PercentDoneEventArgs args) {
		PercentDoneEventHandler ev = PercentDoneEvent;

        if (ev != null) {
		      ev(sender, args);
        }
	}

    public event ProgressInfoEventHandler OnProgressInfo {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add {
            ProgressInfoEvent = (ProgressInfoEventHandler)System.Delegate.Combine(ProgressInfoEvent, value);
            GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove {
            ProgressInfoEvent = (ProgressInfoEventHandler)System.Delegate.Remove(ProgressInfoEvent, value);
            GC.KeepAlive(this);
        }
    }
	[SpecialName]
	protected void raise_OnProgressInfo(object sender, ProgressInfoEventArgs e) {
		ProgressInfoEventHandler ev = ProgressInfoEvent;
		if (ev != null) {
			ev(sender, e);
		}
	}
	public void FireProgressInfo(object sender, ProgressInfoEventArgs args) {
		ProgressInfoEventHandler ev = ProgressInfoEvent;

        if (ev != null) {
		      ev(sender, args);
        }
	}

    /// <summary>
    /// Fired once for each chunk of text data read in 64KB chunks.
    /// </summary>
    public event TextDataEventHandler OnTextData {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add {
            TextDataEvent = (TextDataEventHandler)System.Delegate.Combine(TextDataEvent, value);
            GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove {
            TextDataEvent = (TextDataEventHandler)System.Delegate.Remove(TextDataEvent, value);
            GC.KeepAlive(this);
        }
    }
	[SpecialName]
	protected void raise_OnTextData(object sender, TextDataEventArgs e) {
		TextDataEventHandler ev = TextDataEvent;
		if (ev != null) {
			ev(sender, e);
		}
	}
	public void FireTextData(object sender, TextDataEventArgs args) {
		TextDataEventHandler ev = TextDataEvent;

        if (ev != null) {
		      ev(sender, args);
        }
	}

    /// <summary>
    /// Fired once for each chunk of binary data read in 64KB chunks.
    /// </summary>
    public event BinaryDataEventHandler OnBinaryData {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add {
            BinaryDataEvent = (BinaryDataEventHandler)System.Delegate.Combine(BinaryDataEvent, value);
            GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove {
            BinaryDataEvent = (BinaryDataEventHandler)System.Delegate.Remove(BinaryDataEvent, value);
            GC.KeepAlive(this);
        }
    }
	[SpecialName]
	protected void raise_OnBinaryData(object sender, BinaryDataEventArgs e) {
		BinaryDataEventHandler ev = BinaryDataEvent;
		if (ev != null) {
			ev(sender, e);
		}
	}
	public void FireBinaryData(object sender, BinaryDataEventArgs args) {
		BinaryDataEventHandler ev = BinaryDataEvent;

        if (ev != null) {
		      ev(sender, args);
        }
	}

    /// <summary>
    /// Fired when an asynchronous task completes successfully.
    /// </summary>
    public event TaskCompletedEventHandler OnTaskCompleted {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add {
            TaskCompletedEvent = (TaskCompletedEventHandler)System.Delegate.Combine(TaskCompletedEvent, value);
            GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove {
            TaskCompletedEvent = (TaskCompletedEventHandler)System.Delegate.Remove(TaskCompletedEvent, value);
            GC.KeepAlive(this);
        }
    }
	[SpecialName]
	protected void raise_OnTaskCompleted(object sender, TaskCompletedEventArgs e) {
		TaskCompletedEventHandler ev = TaskCompletedEvent;
		if (ev != null) {
			ev(sender, e);
		}
	}
	public void FireTaskCompleted(object sender, TaskCompletedEventArgs args) {
		TaskCompletedEventHandler ev = TaskCompletedEvent;

        if (ev != null) {
		      ev(sender, args);
        }
	}

    /// <summary>
    /// The bcrypt workfactor to use when the bcrypt method.
    /// </summary>
    unsafe public int BCryptWorkFactor {
        get {
            // The field is copied into a local once, so the null test and the native call use the
            // same pointer even if the field changes in between. Every property below uses this
            // pattern.
            ClsCrypt2 *impl = m_impl; 
            // A wrapper with no native instance reads as 0 here (false for bool properties) rather
            // than throwing. Callers cannot tell "unset" from "no instance" by the value alone.
            if (impl == null) { return 0; }
            int retVal = Module1.byh(impl);
            // Keeps this wrapper reachable until the native call returns. Without it, the GC could
            // finalize the object during the call, because after the field read only the raw
            // pointer is still in use. Keep it after the call, not before.
            GC.KeepAlive(this);
            return retVal; }
        set {
            ClsCrypt2 *impl = m_impl;
            // A setter on a wrapper with no native instance silently does nothing. KeepAlive sits
            // inside the null branch because it only matters when a native call was made.
            if (impl != null) { Module1.byg(impl, value);
            GC.KeepAlive(this); } } }
    /// <summary>
    /// Returns the underlying encryption algorithm block size in bytes. The Chilkat API currently supports cipher modes (such as CBC mode) for encryption algorithms that use fixed-length block ciphers. For example, the DES algorithm has a blocksize of 8, and AES has a block size of 16. (The encryption algorithms based on streaming ciphers, such as Rc4 and Salsa20, are not supported in cipher modes.)
    /// </summary>
    unsafe public int BlockSize {
        get {
            ClsCrypt2 *impl = m_impl; 
            if (impl == null) { return 0; }
            int retVal = Module1.byf(impl);
            GC.KeepAlive(this);
            return retVal; } }
    /// <summary>
    /// True if the first chunk of data is about to be encrypted by the the outbound callback method. Chunked encryption is controlled by the application. It has nothing to do with the HTTP chunked transfer-encoding. After each chunk is encrypted, the Chilkat API calls the outbound callback method. It can be called multiple times, and on the last call, the LastChunk property is equal to True. In an HTTP-based application, chunking is often most useful when pushing out massive amounts of multipart, MIME encoded data from one socket connection to another. For example, a multipart/form-data file upload (using UploadFileEncrypt) could potentially be streamed directly from an inbound web browser connection through an HTTP 1.1 gateway using chunked transfer-encoding and the chunked encryption capability. In an HTTP server (i.e, the HTTP GET side), processing the chunks of data is done the same as for HTTP client applications. The point is… the processing/encrypting/decrypting of chunks of data is independent of HTTP client/server roles.
    /// </summary>
    unsafe public bool FirstChunk {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            // This getter and its setter pass bool values using the U1 marshalling declared above
            // them. Changing the attribute changes the native layout the values are read in.
            ClsCrypt2 *impl = m_impl; 
            if (impl == null) { return false; }
            bool retVal = Module1.bxo(impl);
            GC.KeepAlive(this);
            return retVal; }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            ClsCrypt2 *impl = m_impl;
            if (impl != null) { Module1.bxn(impl, value);
            GC.KeepAlive(this); } } }
    /// <summary>
    /// The number of rounds to use when Haval hashing is used.
    /// </summary>
    unsafe public int HavalRounds {
        get {
            ClsCrypt2 *impl = m_impl; 
            if (impl == null) { return 0; }
            int retVal = Module1.bxk(impl);
            GC.KeepAlive(this);
            return retVal; }
        set {
            ClsCrypt2 *impl = m_impl;
            if (impl != null) { Module1.bxj(impl, value);
            GC.KeepAlive(this); } } }
    unsafe public bool IncludeCertChain {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            ClsCrypt2 *impl = m_impl; 
            if (impl == null) { return false; }
            bool retVal = Module1.bxi(impl);
            GC.KeepAlive(this);
            return retVal; }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            ClsCrypt2 *impl = m_impl;
            if (impl != null) { Module1.bxh(impl, value);
            GC.KeepAlive(this); } } }
    /// <summary>
    /// The initial integer count-up value to use with the RC5 encryption algorithm..
    /// </summary>
    unsafe public int InitialCount {
        get {
            ClsCrypt2 *impl = m_impl; 
            if (impl == null) { return 0; }
            int retVal = Module1.bxg(impl);
            GC.KeepAlive(this);
            return retVal; }
        set {
            ClsCrypt2 *impl = m_impl;
            if (impl != null) { Module1.bxf(impl, value);
            GC.KeepAlive(this); } } }
    /// <summary>
    /// The number of iterations to use when the encoding method is pbes1 or pbes2. Typically, this is a small number such as 1 or 2.
    /// </summary>
    unsafe public int IterationCount {
        get {
            ClsCrypt2 *impl = m_impl; 
            if (impl == null) { return 0; }
            int retVal = Module1.bxe(impl);
            GC.KeepAlive(this);
            return retVal; }
        set {
            ClsCrypt2 *impl = m_impl;
            if (impl != null) { Module1.bxd(impl, value);
            GC.KeepAlive(this); } } }
    unsafe public int KeyLength {
        get {
            ClsCrypt2 *impl = m_impl; 
            if (impl == null) { return 0; }
            int retVal = Module1.bxa(impl);
            GC.KeepAlive(this);
            return retVal; }
        set {
            ClsCrypt2 *impl = m_impl;
            if (impl != null) { Module1.bwz(impl, value);
            GC.KeepAlive(this); } } }
    /// <summary>
    /// True if the last chunk of input data is about to be encrypted by the Chilkat API. Chunked encryption is controlled by the application. It has nothing to do with the HTTP chunked transfer-encoding. After each chunk is encrypted, the Chilkat API calls the outbound callback method. It can be called multiple times, and on the last call, the LastChunk property is equal to True.
    /// </summary>
    unsafe public bool LastChunk {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            ClsCrypt2 *impl = m_impl; 
            if (impl == null) { return false; }
            bool retVal = Module1.bwy(impl);
            GC.KeepAlive(this);
            return retVal; }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            ClsCrypt2 *impl = m_impl;
            if (impl != null) { Module1.bwx(impl, value);
            GC.KeepAlive(this); } } }
    /// <summary>
    /// If the padding scheme is set to 2, this property determines if the OAEP padding method is used.
    /// </summary>
    unsafe public bool OaepPadding {
        [return: MarshalAs(UnmanagedType.U1)]
        get {
            ClsCrypt2 *impl = m_impl; 
            if (impl == null) { return false; }
            bool retVal = Module1.bwp(impl);
            GC.KeepAlive(this);
            return retVal; }
        [param: MarshalAs(UnmanagedType.U1)]
        set {
            ClsCrypt2 *impl = m_impl;
            if (impl != null) { Module1.bwo(impl, value);
            GC.KeepAlive(this); } } }
    /// <summary>
    /// When using RSA encryption, this determines the padding scheme. In PKCS1 v1.5, the first 11 bytes at the start of the encrypted output are non-random. Thus, if PKCS1 v1.5 padding is used, it should not be used for session key encryption because an attacker could easily determine that the encrypted blob represented a session key. If the PaddingScheme = 2, then the OAEP method is used. In this case, the entire encrypted bytes are random (because the padding occurs before encryption and is included in the encrypted). If this property is equal to 0, then PKCS1 v1.5 padding is used and the OaepPadding property has no meaning
    /// </summary>
    unsafe public int PaddingScheme {
        get {
            ClsCrypt2 *impl = m_impl; 
            if (impl == null) { return 0; }
            int retVal = Module1.bwn(impl);
            GC.KeepAlive(this);
            return retVal; }
        set {
            ClsCrypt2 *impl = m_impl;
            if (impl != null) { Module1.bwm(impl, value);
            GC.KeepAlive(this); } } }
    /// <summary>
    /// The effective key length in bits to use for RC2 encryption. This is used for compatibility with other products.
    /// </summary>
    unsafe public int Rc2EffectiveKeyLength {
        get {
            ClsCrypt2 *impl = m_impl; 
            if (impl == null) { return 0; }
            int retVal = Module1.bwf(impl);
            GC.KeepAlive(this);
            return retVal; }
        set {
            ClsCrypt2 *impl = m_impl;
            if (impl != null) { Module1.bwe(impl, value);
            GC.KeepAlive(this); } } }

    /// <summary>
    /// Lets the finalizer path catch corrupted-state exceptions raised in native release code on
    /// .NET Framework 4.8. Without this attribute, such exceptions end the process.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)  {
        // The disposing argument decides which release path runs. Dispose() passes true and takes
        // DisposeOwned. The finalizer passes false and takes ReleaseOnFinalize, where other
        // managed objects may already have been finalized.
        if (disposing) {
            DisposeOwned();
        }
        else {
            //  This is the finalize case.
            ReleaseOnFinalize();
        }
    }

    /// <summary>
    /// Explicitly disposes of the object and releases the resources it holds.
    /// </summary>
    public void Dispose() {
        // Disposes first and then suppresses finalization, so the native instance is released by
        // exactly one path. If the order is reversed, an exception in Dispose(true) would leave
        // the object with neither path.
        Dispose(true);
        System.GC.SuppressFinalize(this);
        // Prevents the object from becoming collectable before SuppressFinalize completes.
        // Otherwise the finalizer could start while Dispose is still running.
        GC.KeepAlive(this); }
}
}

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
	/// <summary>
	/// Represents a MIME email object.
	/// </summary>
	public partial class Email : IDisposable {

		//  Hidden constructor.  
		private object m_lockImpl;
		
		/// <summary>
		/// Holds one native reference. LoadTaskResult can swap it for another native object, so
		/// never cache it past a call.
		/// </summary>
		unsafe ClsEmail *m_impl;
		
		/// <summary>
		/// Takes its own reference on the supplied native object; the caller keeps its own.
		/// </summary>
		public unsafe Email(void *impl)
		{	///	impl is a pointer to a C++ object of type Chilkat::ClsEmail. Do not use. For internal use by Chilkat only.
			m_impl = (ClsEmail *)impl;
			m_lockImpl = new object();
			if (m_impl != null) ChilkatNative.ChilkatDispose_refCountedObjectAddRef((RefCountedObject *)m_impl);
			
			// Every wrapper constructor writes this same native counter.
			ChilkatNative.Ck_AccessCount = 864;
			GC.KeepAlive(this);
		}

		///	Creates an instance of the Chilkat Email object.
		public unsafe Email()
		{
			m_lockImpl = new object();
			// Can come back null; all getters below then return false or 0 rather than throwing.
			m_impl = ChilkatNative.Ck_email_Create();
			if (m_impl != null) ChilkatNative.ChilkatDispose_refCountedObjectAddRef((RefCountedObject *)m_impl);
			
			ChilkatNative.Ck_AccessCount = 864;
			GC.KeepAlive(this);
		}

		///	For internal use only.
		public unsafe void *getImpl()
		{
			return m_impl;
		}	

		/// <summary>
		/// True if the email was decrypted.
		/// </summary>
		public unsafe bool Decrypted
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				lock (m_lockImpl) {
					// Holds m_lockImpl, so LoadTaskResult cannot swap and release the pointer between
					// the check and the call.
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return false; }
					bool retVal = ChilkatNative.Ck_email_get_Decrypted(tmp_impl);
					// Keeps this wrapper from being finalized while the native call is still using
					// tmp_impl.
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// Indicates whether or not the previously called method succeeded.
		/// </summary>
		public unsafe bool LastMethodSuccess
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return false; }
					bool retVal = ChilkatNative.Ck_base_get_LastMethodSuccess((ClsBase *)tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl != null) {
						ChilkatNative.Ck_base_put_LastMethodSuccess((ClsBase *)tmp_impl,value);
						GC.KeepAlive(this);
					}
				}
			}
		}
		

		/// <summary>
		/// Returns the number of alternative representations. For example, an
		/// email might contain two representations - one with content-type
		/// "text/html" and another with content-type "text/plain".
		/// </summary>
		public unsafe int NumAlternatives
		{
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					// A zero count here can mean either an empty email or no native object.
					if (tmp_impl == null) { return 0; }
					int retVal = ChilkatNative.Ck_email_get_NumAlternatives(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// Returns the number of email objects attached.
		/// </summary>
		public unsafe int NumAttachedMessages
		{
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return 0; }
					int retVal = ChilkatNative.Ck_email_get_NumAttachedMessages(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// Returns the number of attachments.
		/// </summary>
		public unsafe int NumAttachments
		{
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return 0; }
					int retVal = ChilkatNative.Ck_email_get_NumAttachments(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// Returns the number of email addresses in the Bcc header field.
		/// </summary>
		public unsafe int NumBcc
		{
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return 0; }
					int retVal = ChilkatNative.Ck_email_get_NumBcc(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// Returns the number of email addresses in the CC header field.
		/// </summary>
		public unsafe int NumCC
		{
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return 0; }
					int retVal = ChilkatNative.Ck_email_get_NumCC(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// Returns the number of days old this email is.
		/// </summary>
		public unsafe int NumDaysOld
		{
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return 0; }
					// Zero is also returned when there is no native object, so it cannot be told apart
					// from a message dated today.
					int retVal = ChilkatNative.Ck_email_get_NumDaysOld(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// For multipart/digest emails, returns the number of digest parts.
		/// </summary>
		public unsafe int NumDigests
		{
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return 0; }
					int retVal = ChilkatNative.Ck_email_get_NumDigests(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// Returns the number of header fields.
		/// </summary>
		public unsafe int NumHeaderFields
		{
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return 0; }
					int retVal = ChilkatNative.Ck_email_get_NumHeaderFields(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// Returns the number of related items.
		/// </summary>
		public unsafe int NumRelatedItems
		{
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return 0; }
					int retVal = ChilkatNative.Ck_email_get_NumRelatedItems(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// Returns the number of replacement patterns
		/// </summary>
		public unsafe int NumReplacePatterns
		{
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return 0; }
					int retVal = ChilkatNative.Ck_email_get_NumReplacePatterns(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// Returns the number of delivery and disposition reports
		/// </summary>
		public unsafe int NumReports
		{
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return 0; }
					int retVal = ChilkatNative.Ck_email_get_NumReports(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// Returns the number of email addresses in the To header field.
		/// </summary>
		public unsafe int NumTo
		{
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return 0; }
					int retVal = ChilkatNative.Ck_email_get_NumTo(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// If true, then this email uses RSA/OAEP padding for public-key encryption.
		/// </summary>
		public unsafe bool OaepPadding
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return false; }
					bool retVal = ChilkatNative.Ck_email_get_OaepPadding(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl != null) {
						ChilkatNative.Ck_email_put_OaepPadding(tmp_impl,value);
						GC.KeepAlive(this);
					}
				}
			}
		}
		

		/// <summary>
		/// Specifies whether or not to overwrite an existing file when saving.
		/// </summary>
		public unsafe bool OverwriteExisting
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return false; }
					bool retVal = ChilkatNative.Ck_email_get_OverwriteExisting(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl != null) {
						ChilkatNative.Ck_email_put_OverwriteExisting(tmp_impl,value);
						GC.KeepAlive(this);
					}
				}
			}
		}
		

		/// <summary>
		/// The desired number of bits of the symmetric session key.
		/// </summary>
		public unsafe int Pkcs7KeyLength
		{
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					// A zero here can also mean there is no native object rather than a zero-bit key
					// length.
					if (tmp_impl == null) { return 0; }
					int retVal = ChilkatNative.Ck_email_get_Pkcs7KeyLength(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
			set {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl != null) {
						ChilkatNative.Ck_email_put_Pkcs7KeyLength(tmp_impl,value);
						GC.KeepAlive(this);
					}
				}
			}
		}
		

		/// <summary>
		/// Specifies whether header fields are prepended.
		/// </summary>
		public unsafe bool PrependHeaders
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return false; }
					bool retVal = ChilkatNative.Ck_email_get_PrependHeaders(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl != null) {
						ChilkatNative.Ck_email_put_PrependHeaders(tmp_impl,value);
						GC.KeepAlive(this);
					}
				}
			}
		}
		

		/// <summary>
		/// True if this email was previously encrypted.
		/// </summary>
		public unsafe bool ReceivedEncrypted
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return false; }
					bool retVal = ChilkatNative.Ck_email_get_ReceivedEncrypted(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// True if this email was previously signed.
		/// </summary>
		public unsafe bool ReceivedSigned
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return false; }
					bool retVal = ChilkatNative.Ck_email_get_ReceivedSigned(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// Indicates whether a receipt should be requested when
		/// sending this email.
		/// </summary>
		public unsafe bool ReturnReceipt
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return false; }
					bool retVal = ChilkatNative.Ck_email_get_ReturnReceipt(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl != null) {
						ChilkatNative.Ck_email_put_ReturnReceipt(tmp_impl,value);
						GC.KeepAlive(this);
					}
				}
			}
		}
		

		/// <summary>
		/// If true, the email will be sent in encrypted form.
		/// Otherwise the email will be sent unencrypted.
		/// </summary>
		public unsafe bool SendEncrypted
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return false; }
					bool retVal = ChilkatNative.Ck_email_get_SendEncrypted(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl != null) {
						ChilkatNative.Ck_email_put_SendEncrypted(tmp_impl,value);
						GC.KeepAlive(this);
					}
				}
			}
		}
		

		/// <summary>
		/// If true, the email will be sent in signed form.
		/// Otherwise the email will be sent unsigned.
		/// </summary>
		public unsafe bool SendSigned
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return false; }
					bool retVal = ChilkatNative.Ck_email_get_SendSigned(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl != null) {
						ChilkatNative.Ck_email_put_SendSigned(tmp_impl,value);
						GC.KeepAlive(this);
					}
				}
			}
		}
		

		/// <summary>
		/// true if this email was previously signed and
		/// all signatures are valid. Otherwise false.
		/// </summary>
		public unsafe bool SignaturesValid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return false; }
					bool retVal = ChilkatNative.Ck_email_get_SignaturesValid(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// The approximate size (in bytes) of the email object.
		/// </summary>
		public unsafe int Size
		{
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return 0; }
					int retVal = ChilkatNative.Ck_email_get_Size(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
		}
		

		/// <summary>
		/// Specifies whether to use relative paths when unpacking.
		/// </summary>
		public unsafe bool UnpackUseRelPaths
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl == null) { return false; }
					bool retVal = ChilkatNative.Ck_email_get_UnpackUseRelPaths(tmp_impl);
					GC.KeepAlive(this);
					return retVal;
				}
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set {
				lock (m_lockImpl) {
					ClsEmail *tmp_impl = m_impl;
					if (tmp_impl != null) {
						ChilkatNative.Ck_email_put_UnpackUseRelPaths(tmp_impl,value);
						GC.KeepAlive(this);
					}
				}
			}
		}
		
		/// <summary>
		/// After successfully calling an asynchronous method (BeginX) and the returned Task has completed, call this method to complete/obtain the result of the async method.
		/// </summary>
		/// <param name="task">A Chilkat.Task object returned by a successfully called async method (beginning with "Begin")</param> 
		/// <returns>Returns true to indicate that the task completed and the result was obtained. Returns false if the task was not completed or if the task failed.</returns>	
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool LoadTaskResult(Chilkat.Task task)
		{
			// A null task is reported as false, the same as an unfinished or failed one.
			if (task == null) { return false; }

			ClsEmail *tmpImplDest;
			ClsTask *tmpTask = (ClsTask*)task.getImpl();
			if (tmpTask == null) { GC.KeepAlive(this); return false; }
			// Fetches the task's result object, with 8 as the type code for Email, and disposes
			// the task's hold on it; null means no result of that type.
			ClsEmail *tmpObj = (ClsEmail*)ChilkatNative.Ck_task_GetObjectAndDispose(tmpTask, 8);
			// On failure the current native object is kept unchanged.
			if (tmpObj == null) { GC.KeepAlive(this); return false; }
			// Swapped under m_lockImpl, which every property also holds while it uses the pointer,
			// so the old object is never released under a reader.
			lock (m_lockImpl) {
				tmpImplDest = m_impl;
				// Drops this wrapper's reference to the old object before taking the new one, so a
				// reference is neither leaked nor counted twice.
				if (tmpImplDest != null) { ChilkatNative.ChilkatDispose_refCountedObjectRelease((RefCountedObject *)tmpImplDest); }
				// The wrapper keeps its own reference to the result.
				ChilkatNative.ChilkatDispose_refCountedObjectAddRef((RefCountedObject *)tmpObj);
				m_impl = tmpObj;
			}
			return true;
		}
		

		// ----------------------------------------------------
		// Finalizer and Dispose support.
		// When the application does not have a using block,
		// the GC thread will invoke ~Email whenever it wants
		// to reclaim this object.  This will result in this Dispose
		// method being called with disposing = false.

		// When the application does have a using block,
		// the dispose method will be called with disposing = true.
		// When there is a using block, it means the app wants to
		// reclaim the memory resources immediately rather
		// than wait for the GC thread.

		// ----------------------------------------------------
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if ( disposing  ) {
				ReleaseResources();	// This is the "Manual" dispose method.  i.e. using-block
			} else {
				// We're inside the GC thread....
				FinalizeResources();
			}
		}

		/// 	Can be called to explicitly free/dispose of the resources used by this object.
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Finalizer path; Dispose() suppresses it, so the two release paths do not both run.
		/// </summary>
		~Email() {
			Dispose(false);
		}
	}
}

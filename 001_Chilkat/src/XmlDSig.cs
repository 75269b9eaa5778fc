using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Verifies and creates XML DSIG signatures.
	/// </summary>
	public partial class XmlDSig : IDisposable {
		private object m_lockImpl; 

		/// <summary>
		/// Same ownership rules as the WebSocket wrapper: one reference held, and a null pointer
		/// makes every member return its default.
		/// </summary>
		private unsafe Chilkat.ClsXmlDSig *m_impl;
		// Constructor used internally by Chilkat .NET assembly..
		public unsafe XmlDSig(void *impl)
		{
			m_impl = (Chilkat.ClsXmlDSig *)impl;
			m_lockImpl = new object();
			// Takes its own reference on a pointer handed in, so the caller's reference is
			// separate and must be released separately.
			if (m_impl != null) Chilkat.NativeMethodsBase.ChilkatObject_AddRef((IntPtr)m_impl);
			Chilkat.NativeMethodsBase.InitFlag = 864;
			System.GC.KeepAlive(this);
		}

		public unsafe XmlDSig()
		{
			m_lockImpl = new object(); 
			// A null result leaves an empty wrapper instead of throwing.
			m_impl = Chilkat.NativeMethods.ClsXmlDSig_new();
			if (m_impl != null) Chilkat.NativeMethodsBase.ChilkatObject_AddRef((IntPtr)m_impl);
			Chilkat.NativeMethodsBase.InitFlag = 864;
			System.GC.KeepAlive(this);
		}

		/// <summary>
		/// For internal use.
		/// </summary>
		public unsafe void *getImpl()
		{
			// Returns a borrowed pointer with no added reference; it becomes invalid after
			// Dispose.
			return m_impl;
		}

        /// <summary>
        /// If true, then no external references (via httpUri) are allowed. The sig verification
        /// or creation fails if an external reference is encountered. This prevents a malicious
        /// XML file from spoofing this method into performing an HTTP GET on another site.
        /// </summary>
        public unsafe bool IgnoreExternalRefs {
			get {
				// An empty wrapper reports false, the same as the external-reference block being
				// switched off.
				if (m_impl == null) { return false; }
				bool retVal = Chilkat.NativeMethods.ClsXmlDSig_get_IgnoreExternalRefs(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
			set {
				// On an empty wrapper the setting is silently dropped, so an intended block on
				// external references is not applied.
				if (m_impl != null) {
					Chilkat.NativeMethods.ClsXmlDSig_put_IgnoreExternalRefs(m_impl, value);
					System.GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
		/// Indicates the success or failure of the most recent method call.
		/// </summary>
		public unsafe bool LastMethodSuccess {
			get {
				if (m_impl == null) { return false; }
				bool retVal = Chilkat.NativeMethods.ClsBase_get_LastMethodSuccess((Chilkat.ClsBase *)m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
			set {
				if (m_impl != null) {
					Chilkat.NativeMethods.ClsBase_put_LastMethodSuccess((Chilkat.ClsBase *)m_impl, value);
					System.GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
		/// Then number of References in the last loaded signature.
		/// </summary>
		public unsafe int NumReferences {
			get {
				// Counts only the signature picked by Selector in the last loaded document.
				if (m_impl == null) { return 0; }
				int retVal = Chilkat.NativeMethods.ClsXmlDSig_get_NumReferences(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
		/// Returns the number of signatures found and loaded.
		/// The signatures are enumerated from 0 to NumSignatures-1.
		/// </summary>
		public unsafe int NumSignatures {
			get {
				if (m_impl == null) { return 0; }
				int retVal = Chilkat.NativeMethods.ClsXmlDSig_get_NumSignatures(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
		/// If reference verification fails, this property contains the failure reason.
		/// </summary>
		public unsafe int RefFailReason {
			get {
				if (m_impl == null) { return 0; }
				int retVal = Chilkat.NativeMethods.ClsXmlDSig_get_RefFailReason(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
		/// The index of the signature being processed.
		/// </summary>
		public unsafe int Selector {
			get {
				// Zero-based, valid from 0 to NumSignatures - 1; for example, with 3 signatures
				// the valid values are 0, 1 and 2. The setter does not check the range.
				if (m_impl == null) { return 0; }
				int retVal = Chilkat.NativeMethods.ClsXmlDSig_get_Selector(m_impl);
				System.GC.KeepAlive(this);
				return retVal;
			}
			set {
				if (m_impl != null) {
					Chilkat.NativeMethods.ClsXmlDSig_put_Selector(m_impl, value);
					System.GC.KeepAlive(this);
				}
			}
		}



		protected virtual void Dispose(
			[MarshalAsAttribute(UnmanagedType.U1)] 
			bool disposing)
		{
			// True means an explicit Dispose call; false means finalization.
			if (disposing) {
				dispose_impl();
			}
			else {
				Finalize_impl();
			}
		}

		/// <summary>
		/// Releases the underlying native object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
	}
}

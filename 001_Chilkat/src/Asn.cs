using System;
using System.Runtime.InteropServices;

namespace Chilkat {

	/// <summary>
	/// Wrapper class for Chilkat Asn
	/// Chilkat ASN Class Represents a hierarchial DER / BER -encoded ASN.1 Element.
	/// </summary>
	public partial class Asn : IDisposable {

		/// <summary>
		/// Used internally.
		/// </summary>
		private object m_lockImpl;

		/// <summary>
		/// Pointer to the unmanaged C++ implementation object.
		/// </summary>
		private unsafe ClsAsn* m_impl;

		/// <summary>
		/// Instantiate Asn
		/// </summary>
		public unsafe Asn(void *impl)
		{
			// The caller's pointer is wrapped as it is; AddRef gives this wrapper its own
			// reference, to be released on dispose or finalize.
			m_impl = (ClsAsn *)impl;
			m_lockImpl = new Object();
			
			if (m_impl != null) {
				Native.AddRef((RefCountedObject *)m_impl);
			}
			
			Native.ModuleState = 864;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Instantiate Asn
		/// </summary>
		public unsafe Asn()
		{
			m_lockImpl = new Object();
			// Creation can return null; members then return defaults and setters do nothing.
			m_impl = Native.CreateAsn();

			if (m_impl != null) {
				Native.AddRef((RefCountedObject *)m_impl);
			}
			
			Native.ModuleState = 864;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Returns the pointer to the unmanaged implementation object.
		/// </summary>
		public unsafe void* getImpl()
		{
			// No reference is added, so the pointer is only valid while this wrapper is alive.
			return m_impl;
		}


		/// <summary>
		/// <para>If this ASN element&apos;s tag is indicates, or is associated with, a Boolean type, then this property may be set/get
		/// to set/get the value. (For example, if the tag value is 1, then this property will get/set the value.)</para>
		/// <para>Note: A Boolean value is typically encoded as one or more octets.  All octets are all zero for the value false.
		/// If any of the octets are nonzero, the value is true. Chilkat Software sets this field to 0xFF (all bits on) when
		/// setting the value true. When getting the value, a result &gt; 0 indicates true.</para>
		/// </summary>
		public unsafe bool BoolValue {
			[return: MarshalAs(UnmanagedType.U1)] get {
				if (m_impl == null) { return default(bool); }

				// Per the summary, when getting, any nonzero octet reads as true; setting true
				// writes 0xFF.
				bool retVal = Native.AsnGetBoolValue(m_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
				if (m_impl != null) {
					Native.AsnSetBoolValue(m_impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
		/// <para>True if this element is a constructed element. False if it is a primitive element, meaning a BIT STRING, OCTET STRING, INTEGER, etc.</para>
		/// <para>In ASN.1 containment is called construction, and a constructed element is a containment.</para>
		/// <para>A constructed object consists of an element holding a sequence of subordinate elements. This sequence may be empty.
		/// The subordinate elements may be of any type and each may appear more than once.</para>
		/// <para>When sending a constructed element, the encoder sets (spits out) a flag that says that this is a
		/// constructed element. Since it is not a primitive element, it has no value, so it is
		/// left to the receiver to know how to interpret this element based on the definition of
		/// the constructed element ASN.1 macro. In other words, when the receiver sees this
		/// element, it knows it is constructed, and that it corresponds to some element with a
		/// certain number of sub-elements, and that those sub-elements are of certain
		/// specifiable types.</para>
		/// </summary>
		public unsafe bool Constructed {
			// This property is read-only; with no native object it reports primitive.
			[return: MarshalAs(UnmanagedType.U1)] get {
				if (m_impl == null) { return default(bool); }

				bool retVal = Native.AsnGetConstructed(m_impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
		/// <para>If this ASN element&apos;s tag is indicates, or is associated with, an INTEGER type, then this property may be set/get
		/// to set/get the value. (For example, if the tag value is 2, then this property will get/set the value.)</para>
		/// <para>This property is also applicable when the tag value is 10 (which corresponds to an ENUMERATION).</para>
		/// </summary>
		public unsafe int IntValue {
			get {
				if (m_impl == null) { return default(int); }

				// Returns 0 when there is no native object, the same as a real zero value.
				int retVal = Native.AsnGetIntValue(m_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			set {
				if (m_impl != null) {
					Native.AsnSetIntValue(m_impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
		/// <para>Indicates the success or failure of the most recent method call: True means success, False means failure.</para>
		/// </summary>
		public unsafe bool LastMethodSuccess {
			[return: MarshalAs(UnmanagedType.U1)] get {
				if (m_impl == null) { return default(bool); }

				bool retVal = Native.GetLastMethodSuccess((ClsBase *)m_impl);
				GC.KeepAlive(this);
				return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set {
				if (m_impl != null) {
					Native.SetLastMethodSuccess((ClsBase *)m_impl,value);
					GC.KeepAlive(this);
				}
			}
		}


		/// <summary>
		/// <para>The number of immediate subitem, or sub-elements, contained within this ASN element.</para>
		/// </summary>
		public unsafe int NumSubItems {
			get {
				if (m_impl == null) { return default(int); }

				// Returns 0 with no native object, which looks like an element with no children.
				int retVal = Native.AsnGetNumSubItems(m_impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
		/// <para>The tag number of this element.</para>
		/// </summary>
		public unsafe int TagValue {
			get {
				if (m_impl == null) { return default(int); }

				// Returns 0 with no native object.
				int retVal = Native.AsnGetTagValue(m_impl);
				GC.KeepAlive(this);
				return retVal;
			}
		}


		/// <summary>
		/// Dispose calls the object's native destructor.
		/// Called from the public Dispose method,
		/// and from the finalizer.  Do not call directly.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only an explicit Dispose takes the DisposeNative path; the finalizer path uses
			// FinalizeNative.
			if (disposing) {
				DisposeNative();
			}
			else {
				FinalizeNative();
			}
		}

		/// <summary>
		/// Implements a public Dispose method meant to be called when the application is finished
		/// using the object.
		/// Dispose :
		/// - calls the object's native destructor
		/// - suppresses finalization
		/// </summary>
		public void Dispose()
		{
			// SuppressFinalize comes after the release so the native reference is not dropped
			// twice.
			Dispose(true);
			System.GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}


	}

}

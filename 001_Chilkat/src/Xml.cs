using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;

namespace Chilkat {


	/// <summary>
	/// <para>Represents XML nodes of documents.</para>
	/// </summary>
	public partial class Xml :  IDisposable
	{
		private Object m_lockImpl;
		
		
		// 
		// Internal management of the Chilkat implementation...
		//   C-language API functions are called with the raw void* cast of
		//   this "impl" pointer.
		//

		unsafe ClsXml * m_impl;

		/// <summary>
		/// For internal use.
		/// </summary>
		public unsafe Xml(void * impl)
		{
			m_impl = (ClsXml *)impl;
			m_lockImpl = new Object();
			
		    // The pointer is shared, not created here, so a reference is added. Without it,
		    // disposing this wrapper could free a node still used by the Xml object that handed it
		    // out.
		    if (m_impl != null) { Chilkat.ChilkatDotNetNative.ChilkatObject_AddReference((RefCountedObject *)m_impl); }
		    ChilkatDotNetNative.CreationStatus = 864;
		    // Without this, the wrapper could become unreachable during the native call above and
		    // be finalized before the constructor completes.
		    GC.KeepAlive(this);
		}

		/// <summary>
		/// For internal use.  Returns a void* reference to the internal C++ implementation object.
		/// </summary>
		public unsafe void * getImpl()
		{
			// The raw pointer is returned without adding a reference. It is valid only while this
			// wrapper is alive and not yet disposed.
			return m_impl;
		}

		/// <summary>
		/// Indicates whether or not the content of the node is in CDATA format.
		/// </summary>
		public unsafe bool Cdata {
			[return: MarshalAs(UnmanagedType.U1)] get { 
				if (m_impl == null)
				  return false;
			
			    // Every getter below follows the same rule: with no native object it returns false
			    // or 0 instead of throwing.
			    bool retVal = ChilkatDotNetNative.Xml_get_Cdata(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set { 
				if (m_impl != null)
				  {
				  ChilkatDotNetNative.Xml_put_Cdata(m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// Gets the content as an integer.
		/// </summary>
		public unsafe int ContentInt {
			get { 
				// Returns 0 both for a missing native object and for content equal to zero.
				// LastMethodSuccess does not tell these apart here, because it too reads as false
				// when there is no native object.
				if (m_impl == null)
				  return 0;
			
			    int retVal = (int)ChilkatDotNetNative.Xml_get_ContentInt(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			set { 
				// With no native object the value is dropped, so reading ContentInt back gives 0,
				// not the value just written.
				if (m_impl != null)
				  {
				  ChilkatDotNetNative.Xml_put_ContentInt(m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// Determines whether or not the BOM is emitted when getting the XML string.
		/// </summary>
		public unsafe bool EmitBom {
			[return: MarshalAs(UnmanagedType.U1)] get { 
				if (m_impl == null)
				  return false;
			
			    bool retVal = ChilkatDotNetNative.Xml_get_EmitBom(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set { 
				if (m_impl != null)
				  {
				  ChilkatDotNetNative.Xml_put_EmitBom(m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// Determines whether the XML is emitted in compact form (no CR/LF's) or nicely indented with CR/LF's.
		/// </summary>
		public unsafe bool EmitCompact {
			[return: MarshalAs(UnmanagedType.U1)] get { 
				if (m_impl == null)
				  return false;
			
			    bool retVal = ChilkatDotNetNative.Xml_get_EmitCompact(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set { 
				if (m_impl != null)
				  {
				  ChilkatDotNetNative.Xml_put_EmitCompact(m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// Enables or disabled the emission of the XML declaration (also known as the XML prolog).
		/// </summary>
		public unsafe bool EmitXmlDecl {
			[return: MarshalAs(UnmanagedType.U1)] get { 
				if (m_impl == null)
				  return false;
			
			    bool retVal = ChilkatDotNetNative.Xml_get_EmitXmlDecl(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set { 
				if (m_impl != null)
				  {
				  ChilkatDotNetNative.Xml_put_EmitXmlDecl(m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// Current node index (0 to NumChildren-1).
		/// </summary>
		public unsafe int I {
			get { 
				if (m_impl == null)
				  return 0;
			
			    // The value comes straight from the native object. No range check is done on this
			    // side, on either get or set.
			    int retVal = (int)ChilkatDotNetNative.Xml_get_I(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			set { 
				if (m_impl != null)
				  {
				  // The value goes to the native side unchecked. What an out-of-range index does
				  // is decided there.
				  ChilkatDotNetNative.Xml_put_I(m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// Indicates whether the current node contains Base64 content.
		/// </summary>
		public unsafe bool IsBase64 {
			[return: MarshalAs(UnmanagedType.U1)] get { 
				if (m_impl == null)
				  return false;
			
			    // Read-only. No setter is exposed, so only the native side changes this state.
			    bool retVal = ChilkatDotNetNative.Xml_get_IsBase64(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
		}

		/// <summary>
		/// Current node index in terms of overall tree traversal.
		/// </summary>
		public unsafe int J {
			get { 
				if (m_impl == null)
				  return 0;
			
			    int retVal = (int)ChilkatDotNetNative.Xml_get_J(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			set { 
				if (m_impl != null)
				  {
				  ChilkatDotNetNative.Xml_put_J(m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// Current node's level of nesting.
		/// </summary>
		public unsafe int K {
			get { 
				if (m_impl == null)
				  return 0;
			
			    int retVal = (int)ChilkatDotNetNative.Xml_get_K(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			set { 
				if (m_impl != null)
				  {
				  ChilkatDotNetNative.Xml_put_K(m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// Boolean property indicating whether the previous class method called succeeded (true) or failed (false).
		/// </summary>
		public unsafe bool LastMethodSuccess {
			[return: MarshalAs(UnmanagedType.U1)] get { 
				if (m_impl == null)
				  return false;
			
			    // The same ClsBase cast as in the other wrappers. The status belongs to the shared
			    // base part of the native node.
			    bool retVal = Chilkat.ChilkatDotNetNative.ClsBase_get_LastMethodSuccess((ClsBase *)m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set { 
				if (m_impl != null)
				  {
				  Chilkat.ChilkatDotNetNative.ClsBase_put_LastMethodSuccess((ClsBase *)m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// Number of attributes contained in the current node.
		/// </summary>
		public unsafe int NumAttributes {
			get { 
				if (m_impl == null)
				  return 0;
			
			    // Returns 0 when there is no native object, which cannot be told apart from a node
			    // that has no attributes.
			    int retVal = (int)ChilkatDotNetNative.Xml_get_NumAttributes(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
		}

		/// <summary>
		/// Number of child nodes present.
		/// </summary>
		public unsafe int NumChildren {
			get { 
				if (m_impl == null)
				  return 0;
			
			    // Returns 0 when there is no native object, so a loop over children simply does
			    // not run.
			    int retVal = (int)ChilkatDotNetNative.Xml_get_NumChildren(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
		}

		/// <summary>
		/// Sets the sorting of the subtree for case-insensitive or case-sensitive comparisons.
		/// </summary>
		public unsafe bool SortCaseInsensitive {
			[return: MarshalAs(UnmanagedType.U1)] get { 
				if (m_impl == null)
				  return false;
			
			    bool retVal = ChilkatDotNetNative.Xml_get_SortCaseInsensitive(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set { 
				if (m_impl != null)
				  {
				  ChilkatDotNetNative.Xml_put_SortCaseInsensitive(m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// Sets the standalone attribute of the XML declaration.
		/// </summary>
		public unsafe bool Standalone {
			[return: MarshalAs(UnmanagedType.U1)] get { 
				if (m_impl == null)
				  return false;
			
			    bool retVal = ChilkatDotNetNative.Xml_get_Standalone(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set { 
				if (m_impl != null)
				  {
				  ChilkatDotNetNative.Xml_put_Standalone(m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// Strictness of the XML parser. When true, non-XML conformant constructs cause the XML parser to fail.
		/// </summary>
		public unsafe bool Strict {
			[return: MarshalAs(UnmanagedType.U1)] get { 
				if (m_impl == null)
				  return false;
			
			    bool retVal = ChilkatDotNetNative.Xml_get_Strict(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set { 
				if (m_impl != null)
				  {
				  ChilkatDotNetNative.Xml_put_Strict(m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// The ID of the tree that this Xml object is in.
		/// </summary>
		public unsafe int TreeId {
			get { 
				if (m_impl == null)
				  return 0;
			
			    // Returns 0 when there is no native object. A 0 here may mean there is no tree at
			    // all, so it should not be compared as a real tree ID.
			    int retVal = (int)ChilkatDotNetNative.Xml_get_TreeId(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
		}


		/// <summary>
		/// Releases the native part when disposing, or finalizes it otherwise.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// True means a caller disposed the object explicitly. False means the finalizer is
			// running.
			if (disposing)
			{
				DestroyImpl();
			}
			else
			{
				FinalizeImpl();
			}
		}

		/// <summary>
		/// Decrements the ref count and deletes the Chilkat native part if there are no more managed references to this .NET object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Stops the finalizer from releasing the native part a second time after DestroyImpl.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		public unsafe Xml()
		{
		    m_lockImpl = new Object();
		    
		    // Native creation may fail and give null. In that case no reference is taken and all
		    // members fall back to defaults.
		    ClsXml * tmp = ChilkatDotNetNative.Xml_Create();
		    m_impl = tmp;
		    if (m_impl != null) { Chilkat.ChilkatDotNetNative.ChilkatObject_AddReference((RefCountedObject *)m_impl); }
		    ChilkatDotNetNative.CreationStatus = 864;
		    GC.KeepAlive(this);
		}
	}
}

using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;

namespace Chilkat {


	/// <summary>
	/// <para>CSV files (Comma Separated) with double-quote handling.</para>
	/// </summary>
	public partial class Csv :  IDisposable
	{
		private Object m_lockImpl;
		
		
		// 
		// Internal management of the Chilkat implementation...
		//   C-language API functions are called with the raw void* cast of
		//   this "impl" pointer.
		//

		unsafe ClsCsv * m_impl;

		/// <summary>
		/// For internal use.
		/// </summary>
		public unsafe Csv(void * impl)
		{
			m_impl = (ClsCsv *)impl;
			m_lockImpl = new Object();
			
		    // The wrapped pointer is owned elsewhere too, so a reference is added. Both owners
		    // must release before the native object can be freed.
		    if (m_impl != null) { Chilkat.ChilkatDotNetNative.ChilkatObject_AddReference((RefCountedObject *)m_impl); }
		    ChilkatDotNetNative.CreationStatus = 864;
		    // Keeps the wrapper alive through the native calls above, so it is not finalized
		    // mid-constructor.
		    GC.KeepAlive(this);
		}

		/// <summary>
		/// For internal use.  Returns a void* reference to the internal C++ implementation object.
		/// </summary>
		public unsafe void * getImpl()
		{
			// No reference is added for the caller. The pointer must not be used after this
			// wrapper is disposed.
			return m_impl;
		}

		/// <summary>
		/// When true, the row and column values will automatically have leading and trailing whitespace trimmed off.
		/// </summary>
		public unsafe bool AutoTrim {
			[return: MarshalAs(UnmanagedType.U1)] get { 
				if (m_impl == null)
				  return false;
			
			    // Each option getter returns false when there is no native object, which looks the
			    // same as the option being off.
			    bool retVal = ChilkatDotNetNative.Csv_get_AutoTrim(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set { 
				// A write to a missing native object is dropped without any error.
				if (m_impl != null)
				  {
				  ChilkatDotNetNative.Csv_put_AutoTrim(m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// Indicates whether CRLF is used for line breaks or just LF.
		/// </summary>
		public unsafe bool Crlf {
			[return: MarshalAs(UnmanagedType.U1)] get { 
				if (m_impl == null)
				  return false;
			
			    bool retVal = ChilkatDotNetNative.Csv_get_Crlf(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set { 
				if (m_impl != null)
				  {
				  ChilkatDotNetNative.Csv_put_Crlf(m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// Enables or disables the use of quotes according to the rule:
		/// 
		/// If true: Fields that contain commas, CR/LF's, and double-quotes will automatically be double-quoted. Double-quotes used within the string will be doubled.
		/// 
		/// If false: Fields that contain commas, CR/LF's, and double-quotes will not be handled in this manner.
		/// </summary>
		public unsafe bool EnableQuotes {
			[return: MarshalAs(UnmanagedType.U1)] get { 
				if (m_impl == null)
				  return false;
			
			    bool retVal = ChilkatDotNetNative.Csv_get_EnableQuotes(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set { 
				if (m_impl != null)
				  {
				  ChilkatDotNetNative.Csv_put_EnableQuotes(m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// If true, for non-quoted strings the backslash character escapes the following character as one of these common escape sequences:
		/// 
		/// \b backspace
		/// \t tab
		/// \n line feed
		/// \v vertical tab
		/// \f form feed
		/// \r carriage return
		/// \\ backslash
		/// \" double-quote
		/// \' single-quote
		/// </summary>
		public unsafe bool EscapeBackslash {
			[return: MarshalAs(UnmanagedType.U1)] get { 
				if (m_impl == null)
				  return false;
			
			    bool retVal = ChilkatDotNetNative.Csv_get_EscapeBackslash(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set { 
				if (m_impl != null)
				  {
				  ChilkatDotNetNative.Csv_put_EscapeBackslash(m_impl,value);
				  GC.KeepAlive(this);
				  }
			}
		}

		/// <summary>
		/// Indicates whether the CSV has a first row with column names.
		/// </summary>
		public unsafe bool HasColumnNames {
			[return: MarshalAs(UnmanagedType.U1)] get { 
				if (m_impl == null)
				  return false;
			
			    bool retVal = ChilkatDotNetNative.Csv_get_HasColumnNames(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
			[param: MarshalAs(UnmanagedType.U1)] set { 
				if (m_impl != null)
				  {
				  ChilkatDotNetNative.Csv_put_HasColumnNames(m_impl,value);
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
			
			    // The status lives in the native base part, so the pointer is cast to ClsBase.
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
		/// Returns the number of columns containing data.
		/// </summary>
		public unsafe int NumColumns {
			get { 
				if (m_impl == null)
				  return 0;
			
			    // Returns 0 when there is no native object, which cannot be told apart from empty
			    // data.
			    int retVal = (int)ChilkatDotNetNative.Csv_get_NumColumns(m_impl);
			    GC.KeepAlive(this);
			    return retVal;
			}
		}

		/// <summary>
		/// Returns the number of rows of data.
		/// </summary>
		public unsafe int NumRows {
			get { 
				if (m_impl == null)
				  return 0;
			
			    // Returns 0 when there is no native object, so row loops over a failed object run
			    // zero times.
			    int retVal = (int)ChilkatDotNetNative.Csv_get_NumRows(m_impl);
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
			if (disposing)
			{
				// DestroyImpl runs only on the explicit Dispose path. FinalizeImpl runs only from
				// the finalizer.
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
			// Suppressing finalization after the release keeps the native part from being released
			// a second time.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		public unsafe Csv()
		{
		    m_lockImpl = new Object();
		    
		    // If native creation returns null, no reference is taken and every member returns its
		    // default.
		    ClsCsv * tmp = ChilkatDotNetNative.Csv_Create();
		    m_impl = tmp;
		    if (m_impl != null) { Chilkat.ChilkatDotNetNative.ChilkatObject_AddReference((RefCountedObject *)m_impl); }
		    ChilkatDotNetNative.CreationStatus = 864;
		    GC.KeepAlive(this);
		}
	}
}

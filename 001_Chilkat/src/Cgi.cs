/*
 * Wraps a native object held through an unmanaged pointer: one constructor adopts an existing
 * pointer, the other obtains one from a helper's create call, and both set a shared static class
 * id. Dispose frees the native object under a lock and clears the pointer, so later calls do
 * nothing.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
namespace Chilkat {
	public class Cgi  : IDisposable {


		/// <summary>
		/// The struct only serves as a typed pointer target; its field is never read here.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Size = 1888)]
		unsafe struct ClsCgi
		{
			private long dummy;
		}


		private object m_lockImpl;

		unsafe ClsCgi *m_impl;

	//  Constructor
		public unsafe Cgi(void *impl)
		{
		    // The supplied pointer is stored as given, with no null check.
		    m_impl = (ClsCgi *)impl;
		    m_lockImpl = new Object();
		    Chilkat.ChilkatCsHelper.LastClassId = 864;
		}

		public unsafe Cgi()
		{
		    m_lockImpl = new Object();
		    m_impl = (ClsCgi *)Chilkat.ChilkatCsHelper.CkCgi_Create();
		    Chilkat.ChilkatCsHelper.LastClassId = 864;
		}

		protected virtual unsafe void Dispose(bool disposing)
		{
		    // Holding the lock while freeing and clearing the pointer means concurrent Dispose
		    // calls free the native object at most once.
		    Monitor.Enter(m_lockImpl);

			if (disposing) {
			    ClsCgi *tmpImpl = m_impl;
			    if (tmpImpl != null)
				{
			        Chilkat.ChilkatCsHelper.CkCgi_Dispose((void *)tmpImpl);
				    m_impl = null;
				}
			}
			else {
			    ClsCgi *tmpImpl = m_impl;
			    if (tmpImpl != null)
			    {
			        Chilkat.ChilkatCsHelper.CkCgi_Dispose((void *)tmpImpl);
			        m_impl = null;
			    }
			}

			Monitor.Exit(m_lockImpl);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		public unsafe void *getImpl()
		{
		    // After Dispose this returns null.
		    return m_impl;
		}



	}

}

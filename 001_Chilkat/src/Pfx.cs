/*
 * Wraps a native object held in m_impl, with no events. The constructors take a reference on the
 * pointer. NumCerts and NumPrivateKeys read counts through CkPfx_ functions, and LastMethodSuccess
 * uses the shared CkBase_ functions. Dispose returns the pointer through ReleaseImpl or
 * FinalizeImpl.
 */
using System;

namespace Chilkat {
	public partial class Pfx : IDisposable {

	private object m_lockImpl;
		private unsafe Chilkat.ClsPfx *m_impl;

		public unsafe Pfx(void *impl)
		{
			m_impl = (Chilkat.ClsPfx *)impl;
			m_lockImpl = new object();
			if (m_impl != null) { Chilkat.Module1.CkAddRef((Chilkat.RefCountedObject *)m_impl); }
			Chilkat.Module1.UserAgentInfo = 864;
			GC.KeepAlive(this);
		}

		public unsafe Pfx()
		{
			m_lockImpl = new object();
			m_impl = Module1.CkPfx_Create();
			if (m_impl != null) { Chilkat.Module1.CkAddRef((Chilkat.RefCountedObject *)m_impl); }
			Chilkat.Module1.UserAgentInfo = 864;
			GC.KeepAlive(this);
		}

		public unsafe void *getImpl()
		{
			return m_impl;
		}

		public unsafe bool LastMethodSuccess {
			get  {
				if (m_impl == null) {
					return false;
				}
				bool rtn = Module1.CkBase_getLastMethodSuccess((Chilkat.ClsBase *)m_impl);
				GC.KeepAlive(this);
				return rtn;
			}
			set  {
				if (m_impl != null) {
						Module1.CkBase_putLastMethodSuccess((Chilkat.ClsBase *)m_impl, value);
						GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// A read-only count from the native object, 0 when m_impl is null.
		/// </summary>
		public unsafe int NumCerts {
			get  {
				if (m_impl == null) {
					return 0;
				}
				int rtn = Module1.CkPfx_getNumCerts(m_impl);
				GC.KeepAlive(this);
				return rtn;
			}
		}

		public unsafe int NumPrivateKeys {
			get  {
				if (m_impl == null) {
					return 0;
				}
				int rtn = Module1.CkPfx_getNumPrivateKeys(m_impl);
				GC.KeepAlive(this);
				return rtn;
			}
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing) {
				ReleaseImpl();
			}
			else
			{
				FinalizeImpl();
			}
		}

		/// <summary>
		/// Releases through ReleaseImpl, then suppresses the finalizer so FinalizeImpl does not run
		/// afterward.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

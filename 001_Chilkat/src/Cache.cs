/*
 * Wraps a native object held in m_impl, with no events. The constructors take a reference on the
 * pointer. LastHitExpired, Level and NumRoots forward to CkCache_ functions, and LastMethodSuccess
 * forwards to the shared CkBase_ ones. Dispose hands the pointer back through ReleaseImpl or
 * FinalizeImpl.
 */
using System;

namespace Chilkat {
	public partial class Cache : IDisposable {

	private object m_lockImpl;
		private unsafe Chilkat.ClsCache *m_impl;

		/// <summary>
		/// A null impl is allowed; the getters then return false or 0 and the setters do nothing.
		/// </summary>
		public unsafe Cache(void *impl)
		{
			m_impl = (Chilkat.ClsCache *)impl;
			m_lockImpl = new object();
			if (m_impl != null) { Chilkat.Module1.CkAddRef((Chilkat.RefCountedObject *)m_impl); }
			Chilkat.Module1.UserAgentInfo = 864;
			GC.KeepAlive(this);
		}

		public unsafe Cache()
		{
			m_lockImpl = new object();
			m_impl = Module1.CkCache_Create();
			if (m_impl != null) { Chilkat.Module1.CkAddRef((Chilkat.RefCountedObject *)m_impl); }
			Chilkat.Module1.UserAgentInfo = 864;
			GC.KeepAlive(this);
		}

		public unsafe void *getImpl()
		{
			return m_impl;
		}

		public unsafe bool LastHitExpired {
			get  {
				if (m_impl == null) {
					return false;
				}
				bool rtn = Module1.CkCache_getLastHitExpired(m_impl);
				GC.KeepAlive(this);
				return rtn;
			}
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
		/// Only Level and LastMethodSuccess can be written; LastHitExpired and NumRoots are
		/// read-only.
		/// </summary>
		public unsafe int Level {
			get  {
				if (m_impl == null) {
					return 0;
				}
				int rtn = Module1.CkCache_getLevel(m_impl);
				GC.KeepAlive(this);
				return rtn;
			}
			set  {
				if (m_impl != null) {
						Module1.CkCache_putLevel(m_impl, value);
						GC.KeepAlive(this);
				}
			}
		}

		public unsafe int NumRoots {
			get  {
				if (m_impl == null) {
					return 0;
				}
				int rtn = Module1.CkCache_getNumRoots(m_impl);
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
		/// Releases the native object, then suppresses finalization so the object is not handed
		/// back twice.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

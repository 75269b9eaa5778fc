/*
 * Wraps a native ClsGlobal object in a managed IDisposable class whose properties and one method
 * forward to Module1 entry points. Either constructor stores the native pointer in m_impl and
 * passes it to Module1.auf when it is non-null. Disposing hands the pointer to CkObject_release
 * and nulls the field. Every accessor copies m_impl into a local, returns 0, false or null when it
 * is null, and otherwise calls the matching native getter or setter, then GC.KeepAlive. String
 * data crosses the boundary through temporary XString objects that are created, filled, read and
 * deleted within a single call.
 */
namespace Chilkat {
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


    public partial class Global : IDisposable
    {
        
        /// <summary>
        /// Lock object used only by ReleaseManaged, so that Dispose(true) calls on different
        /// threads take the release step one at a time; both constructors create it.
        /// </summary>
        private object m_lockImpl;
        /// <summary>
        /// Native object pointer. Null means there is no native object, either because construction
        /// produced none or because it has been released; every accessor then falls back to its
        /// default.
        /// </summary>
        private unsafe ClsGlobal *m_impl;
		
		/// <summary>
		/// Adopts a pointer created elsewhere. A null impl is accepted and gives a wrapper whose
		/// getters return defaults and whose setters do nothing.
		/// </summary>
		public unsafe Global(void *impl)
		{
            m_impl = (ClsGlobal *)impl;
            m_lockImpl = new object();

			if (m_impl != null)
			{
                // Runs only for a non-null pointer; ReleaseUnmanaged later passes this same
                // pointer to CkObject_release.
                Module1.auf((RefCountedObject *)m_impl);
			}

            Module1.ta = 864;
        
            // Keeps the new instance reachable until the native calls above have finished.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Creates a fresh native object through Module1.dgl. If that returns null, the wrapper
        /// still constructs and behaves like one that has already been released.
        /// </summary>
        public unsafe Global()
		{
            m_lockImpl = new object();
            ClsGlobal *cPtr;
			
			cPtr = Module1.dgl();
            m_impl = cPtr;

			if (m_impl != null)
			{
                Module1.auf((RefCountedObject *)m_impl);
			}

            

            Module1.ta = 864;

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the raw pointer without passing it to Module1.auf, so after Dispose the returned
        /// value may refer to a released object.
        /// </summary>
        public unsafe void *getImpl()
        {
            return m_impl;

        }

        /**
         * <b>AnsiCodePage</b> (R/W, Integer)
         */
        public unsafe int AnsiCodePage {
            get {
                // Reads the field once so that the null test and the native call use the same
                // pointer, even if Dispose clears m_impl in between.
                ClsGlobal *cPtr = m_impl;
                if (cPtr == null)
                {
                    // A missing native object reads as 0, which cannot be told apart from a native
                    // value of 0.
                    return 0;
                }
				
				
				int retIntVal = Module1.dgk(cPtr);

                // Keeps this wrapper reachable until dgk has returned, so the collector cannot
                // treat the object as dead while cPtr is still in use.
                GC.KeepAlive(this);

                return retIntVal;
            }
            set {
                ClsGlobal *cPtr = m_impl;
                // Assignments made after Dispose, or when construction produced no native object,
                // are dropped without any error.
                if (cPtr != null)
                {
					Module1.dgj(cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /** 
         * <b>AutoQBDecode</b> (R/W, Boolean)
         */
        public unsafe bool AutoQBDecode {
			// The U1 marshalling attributes pass the bool across the boundary as a single unsigned
			// byte, 1 for true and 0 for false.
			[return: MarshalAs (UnmanagedType.U1)]
            get {
                ClsGlobal *cPtr = m_impl;
                if (cPtr == null)
                {
                    return false;
                }
				
				
				bool retBoolVal = Module1.dgi(cPtr);

                GC.KeepAlive(this);

                return retBoolVal;
            }
			[param: MarshalAs (UnmanagedType.U1)]
            set {
                ClsGlobal *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.dgh(cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /**
         * <b>DefaultNtlmVersion</b> (R/W, Integer)
         */
        public unsafe int DefaultNtlmVersion {
            get {
                // Same read-once pattern as AnsiCodePage. The value goes to dgf unchanged, because
                // the wrapper itself does no range check.
                ClsGlobal *cPtr = m_impl;
                if (cPtr == null)
                {
                    return 0;
                }
				
				
				int retIntVal = Module1.dgg(cPtr);

                GC.KeepAlive(this);

                return retIntVal;
            }
            set {
                ClsGlobal *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.dgf(cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /**
         * <b>DnsTimeToLive</b> (R/W, Integer)
         */
        public unsafe int DnsTimeToLive {
            get {
                ClsGlobal *cPtr = m_impl;
                if (cPtr == null)
                {
                    return 0;
                }
				
				
				int retIntVal = Module1.dge(cPtr);

                GC.KeepAlive(this);

                return retIntVal;
            }
            set {
                ClsGlobal *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.dgd(cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /** 
         * <b>EnableDnsCaching</b> (R/W, Boolean)
         */
        public unsafe bool EnableDnsCaching {
			[return: MarshalAs (UnmanagedType.U1)]
            get {
                ClsGlobal *cPtr = m_impl;
                if (cPtr == null)
                {
                    return false;
                }
				
				
				bool retBoolVal = Module1.dgc(cPtr);

                GC.KeepAlive(this);

                return retBoolVal;
            }
			[param: MarshalAs (UnmanagedType.U1)]
            set {
                ClsGlobal *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.dgb(cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /** 
         * <b>LastMethodSuccess</b> (R/W, Boolean)
         */
        public unsafe bool LastMethodSuccess {
			[return: MarshalAs (UnmanagedType.U1)]
            get {
                ClsGlobal *cPtr = m_impl;
                if (cPtr == null)
                {
                    return false;
                }
				
				
				// Reaches the flag through the ClsBase view of the pointer. The Gzip, Hashtable,
				// HtmlToText and HtmlToXml wrappers call the same atf and ate entry points.
				bool retBoolVal = Module1.atf((ClsBase *)cPtr);

                GC.KeepAlive(this);

                return retBoolVal;
            }
			[param: MarshalAs (UnmanagedType.U1)]
            set {
                ClsGlobal *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.ate((ClsBase *)cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /**
         * <b>MaxThreads</b> (R/W, Integer)
         */
        public unsafe int MaxThreads {
            get {
                ClsGlobal *cPtr = m_impl;
                if (cPtr == null)
                {
                    return 0;
                }
				
				
				// Any int, including zero or a negative number, is passed through as returned by
				// dga; nothing here clamps it.
				int retIntVal = Module1.dga(cPtr);

                GC.KeepAlive(this);

                return retIntVal;
            }
            set {
                ClsGlobal *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.dfz(cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /** 
         * <b>PreferIpv6</b> (R/W, Boolean)
         */
        public unsafe bool PreferIpv6 {
			[return: MarshalAs (UnmanagedType.U1)]
            get {
                ClsGlobal *cPtr = m_impl;
                if (cPtr == null)
                {
                    return false;
                }
				
				
				bool retBoolVal = Module1.dfy(cPtr);

                GC.KeepAlive(this);

                return retBoolVal;
            }
			[param: MarshalAs (UnmanagedType.U1)]
            set {
                ClsGlobal *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.dfx(cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /**
         * <b>UnlockStatus</b> (RO, Integer)
         */
        public unsafe int UnlockStatus {
            get {
                ClsGlobal *cPtr = m_impl;
                if (cPtr == null)
                {
                    return 0;
                }
				
				
				// Read-only: it is read through dfu on the ClsBase view, and there is no setter,
				// so assigning UnlockStatus does not compile.
				int retIntVal = Module1.dfu((ClsBase *)cPtr);

                GC.KeepAlive(this);

                return retIntVal;
            }
        }

        /** 
         * <b>UsePkcsConstructedEncoding</b> (R/W, Boolean)
         */
        public unsafe bool UsePkcsConstructedEncoding {
			[return: MarshalAs (UnmanagedType.U1)]
            get {
                ClsGlobal *cPtr = m_impl;
                if (cPtr == null)
                {
                    return false;
                }
				
				
				bool retBoolVal = Module1.dft(cPtr);

                GC.KeepAlive(this);

                return retBoolVal;
            }
			[param: MarshalAs (UnmanagedType.U1)]
            set {
                ClsGlobal *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.dfs(cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /** 
         * <b>VerboseTls</b> (R/W, Boolean)
         */
        public unsafe bool VerboseTls {
			[return: MarshalAs (UnmanagedType.U1)]
            get {
                ClsGlobal *cPtr = m_impl;
                if (cPtr == null)
                {
                    return false;
                }
				
				
				bool retBoolVal = Module1.dfr(cPtr);

                GC.KeepAlive(this);

                return retBoolVal;
            }
			[param: MarshalAs (UnmanagedType.U1)]
            set {
                ClsGlobal *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.dfq(cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }


        /**
         * <b>LastErrorText</b> (RO, String)
         */
        public unsafe string LastErrorText {
            get {
                ClsGlobal *cPtr = m_impl;
                if (cPtr == null)
                {
                    // Returns null rather than an empty string when there is no native object, so
                    // calling a member such as Length on the result throws.
                    return null;
                }
				
				// A new XString is used for each read and deleted right after XToString has built
				// the managed string, so the temporary never outlives the getter.
				XString *xStr = Module1.aso();
				Module1.CkObject_getLastErrorText((ClsBase *)cPtr, xStr);
				string retStrVal = CkMarshal.XToString(xStr);
				Module1.XString_delete(xStr);

                GC.KeepAlive(this);

                return retStrVal;
            }
        }

        /**
         * <b>UnlockBundle</b>: unlocks the core with an unlock code; LastErrorText says why when it fails.
         */
        [return: MarshalAs (UnmanagedType.U1)]
        public unsafe bool UnlockBundle(string unlockCode)
        {
            // Returns false without a native call. LastErrorText then also returns null, because
            // it checks the same pointer.
            ClsGlobal *cPtr = m_impl;
            if (cPtr == null)
            {
                return false;
            }

			XString *xCode = Module1.aso();
			// unlockCode is written into a temporary XString, passed to Global_unlockBundle, and
			// deleted before the result is returned.
			CkMarshal.StringToX(unlockCode, xCode);
			bool retBoolVal = Module1.Global_unlockBundle(cPtr, xCode);
			Module1.XString_delete(xCode);

            GC.KeepAlive(this);

            return retBoolVal;
        }

        // Both release paths give back the reference that the constructor took, once: m_impl is
        // cleared first, so a second Dispose finds nothing to release.
        private unsafe void ReleaseManaged()
        {
            // Because every Dispose(true) goes through this lock, only one caller can read a
            // non-null m_impl and pass it on for release.
            lock (m_lockImpl)
            {
                ReleaseUnmanaged();
            }
        }

        private unsafe void ReleaseUnmanaged()
        {
            ClsGlobal *cPtr = m_impl;
            // Cleared before the native release, so any accessor that reads m_impl afterwards
            // takes its null branch instead of using the old pointer.
            m_impl = null;
            if (cPtr != null)
            {
                Module1.CkObject_release((RefCountedObject *)cPtr);
            }
        }

        /**
        * Dispose Method
        */
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is true when called from the public Dispose; the false branch releases
            // without taking m_lockImpl.
            if (disposing) {
				ReleaseManaged();
            }
            else {
				ReleaseUnmanaged();
            }
        }
		
        /**
        * Implement IDisposable.
        * Do not make this method virtual.
        * A derived class should not be able to override this method.
        */
        public void Dispose()
        {
            // Releases through the locked path first, then removes the instance from finalization.
            Dispose(true);
            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);

            GC.KeepAlive(this);
        }

    }
}

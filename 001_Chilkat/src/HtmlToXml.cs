/*
 * Wraps a native ClsHtmlToXml object with the same constructor, accessor and dispose pattern as
 * the other wrappers. Each property copies m_impl, returns false or 0 when it is null, and
 * otherwise calls its Module1 getter or setter, followed by GC.KeepAlive.
 */
namespace Chilkat {
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


    public partial class HtmlToXml : IDisposable
    {
        
        private object m_lockImpl;
        private unsafe ClsHtmlToXml *m_impl;
		
		/// <summary>
		/// Adopts a pointer created elsewhere; a null impl gives a wrapper whose setters do
		/// nothing.
		/// </summary>
		public unsafe HtmlToXml(void *impl)
		{
            m_impl = (ClsHtmlToXml *)impl;
            m_lockImpl = new object();

			if (m_impl != null)
			{
                Module1.auf((RefCountedObject *)m_impl);
			}

            Module1.ta = 864;
        
            GC.KeepAlive(this);
        }

        public unsafe HtmlToXml()
		{
            m_lockImpl = new object();
            ClsHtmlToXml *cPtr;
			
			// Creates a fresh native converter through Module1.dki.
			cPtr = Module1.dki();
            m_impl = cPtr;

			if (m_impl != null)
			{
                Module1.auf((RefCountedObject *)m_impl);
			}

            

            Module1.ta = 864;

            GC.KeepAlive(this);
        }

        public unsafe void *getImpl()
        {
            return m_impl;

        }

        /** 
         * <b>DropCustomTags</b> (R/W, Boolean)
         */
        public unsafe bool DropCustomTags {
			[return: MarshalAs (UnmanagedType.U1)]
            get {
                ClsHtmlToXml *cPtr = m_impl;
                if (cPtr == null)
                {
                    return false;
                }
				
				
				// Read through dkh and written through dkg. After Dispose it reads false, even if
				// true was set earlier.
				bool retBoolVal = Module1.dkh(cPtr);

                GC.KeepAlive(this);

                return retBoolVal;
            }
			[param: MarshalAs (UnmanagedType.U1)]
            set {
                ClsHtmlToXml *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.dkg(cPtr,value);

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
                ClsHtmlToXml *cPtr = m_impl;
                if (cPtr == null)
                {
                    return false;
                }
				
				
				// Uses the shared atf and ate entry points on the ClsBase view of the pointer.
				bool retBoolVal = Module1.atf((ClsBase *)cPtr);

                GC.KeepAlive(this);

                return retBoolVal;
            }
			[param: MarshalAs (UnmanagedType.U1)]
            set {
                ClsHtmlToXml *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.ate((ClsBase *)cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /**
         * <b>Nbsp</b> (R/W, Integer)
         */
        public unsafe int Nbsp {
            get {
                ClsHtmlToXml *cPtr = m_impl;
                if (cPtr == null)
                {
                    return 0;
                }
				
				
				// An integer option read through dkd; 0 is returned both for a native 0 and for a
				// missing object.
				int retIntVal = Module1.dkd(cPtr);

                GC.KeepAlive(this);

                return retIntVal;
            }
            set {
                ClsHtmlToXml *cPtr = m_impl;
                if (cPtr != null)
                {
					// Any int is forwarded to dkc without validation.
					Module1.dkc(cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }


        /**
        * Dispose Method
        */
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing selects the locked release path; the false branch skips the lock.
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
            // Releases first, then suppresses finalization.
            Dispose(true);
            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);

            GC.KeepAlive(this);
        }

    }
}

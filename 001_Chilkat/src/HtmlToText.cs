/*
 * Wraps a native ClsHtmlToText object. The constructors obtain or adopt the pointer and pass it to
 * Module1.auf. Its boolean and integer options read or write through Module1 entry points, falling
 * back to false or 0, and ignoring writes, once the pointer is null. Dispose leads to the same
 * release helpers that the other wrappers use.
 */
namespace Chilkat {
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


    public partial class HtmlToText : IDisposable
    {
        
        private object m_lockImpl;
        private unsafe ClsHtmlToText *m_impl;
		
		/// <summary>
		/// Adopts a pointer created elsewhere; a null impl makes every option read as false or 0.
		/// </summary>
		public unsafe HtmlToText(void *impl)
		{
            m_impl = (ClsHtmlToText *)impl;
            m_lockImpl = new object();

			if (m_impl != null)
			{
                Module1.auf((RefCountedObject *)m_impl);
			}

            Module1.ta = 864;
        
            GC.KeepAlive(this);
        }

        public unsafe HtmlToText()
		{
            m_lockImpl = new object();
            ClsHtmlToText *cPtr;
			
			// Creates a fresh native converter through Module1.djk.
			cPtr = Module1.djk();
            m_impl = cPtr;

			if (m_impl != null)
			{
                Module1.auf((RefCountedObject *)m_impl);
			}

            

            Module1.ta = 864;

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the pointer as it is now; after Dispose that is null.
        /// </summary>
        public unsafe void *getImpl()
        {
            return m_impl;

        }

        /** 
         * <b>DecodeHtmlEntities</b> (R/W, Boolean)
         */
        public unsafe bool DecodeHtmlEntities {
			[return: MarshalAs (UnmanagedType.U1)]
            get {
                ClsHtmlToText *cPtr = m_impl;
                if (cPtr == null)
                {
                    return false;
                }
				
				
				// Read through djj and written through dji. Reading after Dispose gives false,
				// whatever value was set before.
				bool retBoolVal = Module1.djj(cPtr);

                GC.KeepAlive(this);

                return retBoolVal;
            }
			[param: MarshalAs (UnmanagedType.U1)]
            set {
                ClsHtmlToText *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.dji(cPtr,value);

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
                ClsHtmlToText *cPtr = m_impl;
                if (cPtr == null)
                {
                    return false;
                }
				
				
				// Goes through the ClsBase view, unlike the options in this class, which take the
				// ClsHtmlToText pointer directly.
				bool retBoolVal = Module1.atf((ClsBase *)cPtr);

                GC.KeepAlive(this);

                return retBoolVal;
            }
			[param: MarshalAs (UnmanagedType.U1)]
            set {
                ClsHtmlToText *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.ate((ClsBase *)cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /**
         * <b>RightMargin</b> (R/W, Integer)
         */
        public unsafe int RightMargin {
            get {
                ClsHtmlToText *cPtr = m_impl;
                if (cPtr == null)
                {
                    return 0;
                }
				
				
				// An integer option read through djh. A missing native object reads as 0.
				int retIntVal = Module1.djh(cPtr);

                GC.KeepAlive(this);

                return retIntVal;
            }
            set {
                ClsHtmlToText *cPtr = m_impl;
                if (cPtr != null)
                {
					// The margin goes to djg exactly as given; zero and negative values are not
					// rejected here.
					Module1.djg(cPtr,value);

                GC.KeepAlive(this);
                    return;
                }
            }
        }

        /** 
         * <b>SuppressLinks</b> (R/W, Boolean)
         */
        public unsafe bool SuppressLinks {
			[return: MarshalAs (UnmanagedType.U1)]
            get {
                ClsHtmlToText *cPtr = m_impl;
                if (cPtr == null)
                {
                    return false;
                }
				
				
				// Read through djf and written through dje.
				bool retBoolVal = Module1.djf(cPtr);

                GC.KeepAlive(this);

                return retBoolVal;
            }
			[param: MarshalAs (UnmanagedType.U1)]
            set {
                ClsHtmlToText *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.dje(cPtr,value);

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
            // disposing is true when called from the public Dispose, and false otherwise.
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
            // Dispose(true) releases the native object before finalization is suppressed.
            Dispose(true);
            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);

            GC.KeepAlive(this);
        }

    }
}

/*
 * Wraps a native ClsHashtable in the same managed pattern as the other wrappers. Either
 * constructor keeps a pointer and passes it to Module1.auf when it is non-null, and the two
 * exposed properties read or write through Module1, returning fixed defaults when the pointer is
 * null.
 */
namespace Chilkat {
using System;
using System.Runtime;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


    public partial class Hashtable : IDisposable
    {
        
        private object m_lockImpl;
        private unsafe ClsHashtable *m_impl;
		
		/// <summary>
		/// Adopts a pointer created elsewhere; null is allowed and leaves Count at 0.
		/// </summary>
		public unsafe Hashtable(void *impl)
		{
            m_impl = (ClsHashtable *)impl;
            m_lockImpl = new object();

			if (m_impl != null)
			{
                Module1.auf((RefCountedObject *)m_impl);
			}

            Module1.ta = 864;
        
            GC.KeepAlive(this);
        }

        public unsafe Hashtable()
		{
            m_lockImpl = new object();
            ClsHashtable *cPtr;
			
			// Creates a fresh native table through Module1.diz.
			cPtr = Module1.diz();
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
         * <b>Count</b> (RO, Integer)
         */
        public unsafe int Count {
            get {
                ClsHashtable *cPtr = m_impl;
                if (cPtr == null)
                {
                    return 0;
                }
				
				
				// Count is 0 both for an empty table and for a wrapper with no native object, so a
				// 0 alone does not show that the object is usable.
				int retIntVal = Module1.diy(cPtr);

                GC.KeepAlive(this);

                return retIntVal;
            }
        }

        /** 
         * <b>LastMethodSuccess</b> (R/W, Boolean)
         */
        public unsafe bool LastMethodSuccess {
			[return: MarshalAs (UnmanagedType.U1)]
            get {
                ClsHashtable *cPtr = m_impl;
                if (cPtr == null)
                {
                    return false;
                }
				
				
				// Shares atf with the other wrappers through the ClsBase view of the pointer.
				bool retBoolVal = Module1.atf((ClsBase *)cPtr);

                GC.KeepAlive(this);

                return retBoolVal;
            }
			[param: MarshalAs (UnmanagedType.U1)]
            set {
                ClsHashtable *cPtr = m_impl;
                if (cPtr != null)
                {
					Module1.ate((ClsBase *)cPtr,value);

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
            // disposing is true from the public Dispose and false otherwise; each branch leads to
            // a single release call.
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
            Dispose(true);
            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);

            GC.KeepAlive(this);
        }

    }
}

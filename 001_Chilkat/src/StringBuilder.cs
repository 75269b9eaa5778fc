/*
 * Presents a native ClsStringBuilder as a disposable managed object whose properties forward to
 * Module1 functions on one stored pointer. Either constructor fills m_impl, by adopting a given
 * pointer or by calling Module1.hjc. A non-null result is passed to Module1.auf, and every
 * constructor writes Module1.ta. Getters return false or 0 and setters do nothing when the pointer
 * is null. The public Dispose and the finalizer both go through Dispose(bool).
 */
namespace Chilkat
{
    using System;
    using System.Runtime.InteropServices;

    /// <include file='includes/StringBuilder_xml.xml' path='doc/class/member' />
    public partial class StringBuilder : IDisposable
    {
        private object m_lockImpl;
        /// <summary>
        /// Every property goes through this pointer. A null value makes the wrapper inert rather
        /// than throwing.
        /// </summary>
        private unsafe ClsStringBuilder *m_impl;

        /// <summary>
        /// Wraps an existing native implementation.
        /// </summary>
        public unsafe StringBuilder(void * impl)
        {
            // The given pointer is stored as is and is shared with the code that supplied it.
            m_impl = (ClsStringBuilder *)impl;
            m_lockImpl = new object();
            ClsStringBuilder *instance = m_impl;
            if (instance != null)
            {
                // Only a non-null pointer is passed to Module1.auf.
                Module1.auf((RefCountedObject *)instance);
            }
            Module1.ta = 0x360;
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Represents a string internally as an array of bytes. It doesn't have a length
        /// limitation, and does not use Unicode internally. Strings can be appended, and
        /// replacements (search & replace) is supported.
        /// </summary>
        /// <see cref="Chilkat.StringBuilder" />
        public unsafe StringBuilder()
        {
            m_lockImpl = new object();
            // Module1.hjc supplies the native object. A null result is stored as is and skips
            // Module1.auf.
            ClsStringBuilder *instance = Module1.hjc();
            m_impl = instance;
            if (instance != null)
            {
                Module1.auf((RefCountedObject *)instance);
            }
            Module1.ta = 0x360;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns a pointer to the native implementation.
        /// </summary>
        public unsafe void * getImpl()
        {
            // Returns the stored pointer directly, with no Module1 call and no null check.
            return this.m_impl;
        }


        /// <summary>
        /// true if the content contains 1 or more emojis, otherwise false.
        /// </summary>
        public unsafe bool HasEmojis
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsStringBuilder *impl = this.m_impl;
                if (impl == null)
                {
                    return false;
                }
                // Read-only. A null impl reports false, the same as content with no emojis.
                bool returnValue = Module1.hjb(impl);
                GC.KeepAlive(this);
                return returnValue;
            }
        }


        /// <summary>
        /// Returns the content as a signed integer if the content contains all numeric
        /// digits 0 through 9 positive or negative. Otherwise returns 0, including
        /// redundant leading zeros, decimal points, hex digits, etc.
        /// </summary>
        public unsafe int IntValue
        {
            get
            {
                ClsStringBuilder *impl = this.m_impl;
                if (impl == null)
                {
                    return 0;
                }
                // A null impl returns 0. By the summary, 0 also results from the content "0" or
                // from non-numeric content, so a 0 read is ambiguous.
                int returnValue = Module1.hja(impl);
                GC.KeepAlive(this);
                return returnValue;
            }
            set
            {
                ClsStringBuilder *impl = this.m_impl;
                if (impl != null)
                {
                    // The integer goes to Module1.hiz. A null impl drops the write silently, and
                    // the next read still gives 0.
                    Module1.hiz(impl, value);
                    GC.KeepAlive(this);
                }
            }
        }


        /// <summary>
        /// Returns true if the string builder contains all Base64 characters (or is empty).
        /// </summary>
        public unsafe bool IsBase64
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsStringBuilder *impl = this.m_impl;
                if (impl == null)
                {
                    return false;
                }
                // A null impl returns false, although the summary says empty content yields true.
                // A wrapper without a native object therefore reads differently from an empty one.
                bool returnValue = Module1.hiy(impl);
                GC.KeepAlive(this);
                return returnValue;
            }
        }


        /// <summary>
        /// Indicates the success or failure of the most recent method called.
        /// </summary>
        public unsafe bool LastMethodSuccess
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsStringBuilder *impl = this.m_impl;
                if (impl == null)
                {
                    return false;
                }
                // Goes through the shared atf and ate calls on ClsBase, like every other wrapper.
                bool returnValue = Module1.atf((ClsBase *)impl);
                GC.KeepAlive(this);
                return returnValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsStringBuilder *impl = this.m_impl;
                if (impl != null)
                {
                    Module1.ate((ClsBase *)impl, value);
                    GC.KeepAlive(this);
                }
            }
        }


        /// <summary>
        /// The length of the string
        /// </summary>
        public unsafe int Length
        {
            get
            {
                ClsStringBuilder *impl = this.m_impl;
                if (impl == null)
                {
                    return 0;
                }
                // Read-only. A null impl reports 0, the same as empty content.
                int returnValue = Module1.hix(impl);
                GC.KeepAlive(this);
                return returnValue;
            }
        }


        /// <summary>
        /// Called from Dispose and the finalizer to release the unmanaged resources.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            unsafe
            {
                // Chooses exactly one release routine: ReleaseManaged for explicit disposal,
                // ReleaseUnmanaged when called from the finalizer.
                if (disposing)
                {
                    ReleaseManaged();
                }
                else
                {
                    ReleaseUnmanaged();
                }
            }
        }

        /// <summary>
        /// Finalizes (destructs) an instance of the class.
        /// </summary>
        ~StringBuilder()
        {
            // The finalizer always passes false, so this path takes the ReleaseUnmanaged branch.
            Dispose(false);
            return;
        }


        /// <summary>
        /// Must be called when you are finished using an instance of this class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Prevents the finalizer from running Dispose(false) after an explicit Dispose(true).
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

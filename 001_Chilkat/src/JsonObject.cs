/*
 * Exposes a native ClsJsonObject through managed properties. Construction obtains or adopts the
 * pointer and passes a non-null one to Module1.auf; after that, each getter and setter forwards to
 * its own Module1 function. No managed field caches EmitCompact, EmitCrLf, LowerCaseNames, Strict
 * or the integer properties, so every read crosses to the native side. LastMethodSuccess and
 * EnableSecrets go through ClsBase functions instead of the ClsJsonObject ones. Every member
 * tolerates a null pointer by returning false or 0, and disposal runs through Dispose(bool).
 */
namespace Chilkat
{
    using System;
    using System.Runtime.InteropServices;

    /// <include file='includes/JsonObject_xml.xml' path='doc/class/member' />
    public partial class JsonObject : IDisposable
    {
        private object m_lockImpl;
        /// <summary>
        /// This is the only link to the native JSON state. All property values sit behind it, none
        /// in managed fields.
        /// </summary>
        private unsafe ClsJsonObject *m_impl;

        /// <summary>
        /// Wraps an existing native implementation.
        /// </summary>
        public unsafe JsonObject(void * impl)
        {
            // The caller's pointer is taken without copying, so both sides keep working on one
            // native object.
            m_impl = (ClsJsonObject *)impl;
            m_lockImpl = new object();
            ClsJsonObject *instance = m_impl;
            if (instance != null)
            {
                // A null pointer skips Module1.auf but is still stored, leaving a wrapper whose
                // members all return defaults.
                Module1.auf((RefCountedObject *)instance);
            }
            Module1.ta = 0x360;
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Creates an instance of the JsonObject object in memory.
        /// </summary>
        /// <see cref="Chilkat.JsonObject" />
        public unsafe JsonObject()
        {
            m_lockImpl = new object();
            // Module1.emq creates the native object. A null result leaves m_impl null, and every
            // property then falls back to its default.
            ClsJsonObject *instance = Module1.emq();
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
            // Returns the raw pointer without calling Module1.auf. A wrapper later built from it
            // with the pointer constructor passes it to Module1.auf again.
            return this.m_impl;
        }


        /// <summary>
        /// Controls whether JSON is emitted in a compact format (i.e. whitespace
        /// removed). The default value is false.
        /// </summary>
        public unsafe bool EmitCompact
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The field is copied to a local before the null test, so the test and the native
                // call use the same pointer value.
                ClsJsonObject *impl = this.m_impl;
                if (impl == null)
                {
                    return false;
                }
                // false here can mean either the native setting or a null impl; the caller cannot
                // tell the two apart from the result.
                bool returnValue = Module1.emn(impl);
                GC.KeepAlive(this);
                return returnValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl != null)
                {
                    // On a null impl the setter returns without effect or error, so a later read
                    // still reports false.
                    Module1.emm(impl, value);
                    GC.KeepAlive(this);
                }
            }
        }


        /// <summary>
        /// Indicates the preferred method of a line-break within emitted JSON.
        /// </summary>
        public unsafe bool EmitCrLf
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl == null)
                {
                    return false;
                }
                // The bool from Module1.eml is passed back unchanged. Only the null case is
                // decided on the managed side.
                bool returnValue = Module1.eml(impl);
                GC.KeepAlive(this);
                return returnValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl != null)
                {
                    // GC.KeepAlive comes after the native call, so the wrapper cannot be finalized
                    // while Module1.emk is still using the pointer.
                    Module1.emk(impl, value);
                    GC.KeepAlive(this);
                }
            }
        }


        /// <summary>
        /// Enables or disables access to secrets on the computer.
        /// </summary>
        public unsafe bool EnableSecrets
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl == null)
                {
                    return false;
                }
                // Cast to ClsBase because atv and atu take the base type. The other properties
                // pass ClsJsonObject straight to their em functions.
                bool returnValue = Module1.atv((ClsBase *)impl);
                GC.KeepAlive(this);
                return returnValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl != null)
                {
                    Module1.atu((ClsBase *)impl, value);
                    GC.KeepAlive(this);
                }
            }
        }


        /// <summary>
        /// Forwards reads to Module1.emj and writes to Module1.emi. With no native object it reads
        /// 0 and ignores writes.
        /// </summary>
        public unsafe int I
        {
            get
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl == null)
                {
                    return 0;
                }
                int returnValue = Module1.emj(impl);
                GC.KeepAlive(this);
                return returnValue;
            }
            set
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl != null)
                {
                    Module1.emi(impl, value);
                    GC.KeepAlive(this);
                }
            }
        }


        /// <summary>
        /// Same pattern as I, using Module1.emh to read and Module1.emg to write. A null impl reads
        /// 0.
        /// </summary>
        public unsafe int J
        {
            get
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl == null)
                {
                    return 0;
                }
                int returnValue = Module1.emh(impl);
                GC.KeepAlive(this);
                return returnValue;
            }
            set
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl != null)
                {
                    Module1.emg(impl, value);
                    GC.KeepAlive(this);
                }
            }
        }


        /// <summary>
        /// Same pattern again, with Module1.emf and Module1.eme. Writes to a null impl are dropped
        /// without notice.
        /// </summary>
        public unsafe int K
        {
            get
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl == null)
                {
                    return 0;
                }
                int returnValue = Module1.emf(impl);
                GC.KeepAlive(this);
                return returnValue;
            }
            set
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl != null)
                {
                    Module1.eme(impl, value);
                    GC.KeepAlive(this);
                }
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
                ClsJsonObject *impl = this.m_impl;
                if (impl == null)
                {
                    return false;
                }
                // Uses the same atf and ate calls as the other wrappers, not a ClsJsonObject
                // function.
                bool returnValue = Module1.atf((ClsBase *)impl);
                GC.KeepAlive(this);
                return returnValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl != null)
                {
                    Module1.ate((ClsBase *)impl, value);
                    GC.KeepAlive(this);
                }
            }
        }


        /// <summary>
        /// Indicates whether all JSON member names should be converted to lowercase. The
        /// default value is false.
        /// </summary>
        public unsafe bool LowerCaseNames
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl == null)
                {
                    return false;
                }
                // Read through Module1.emd and written through Module1.emc. A null impl reads
                // false, the same as the stated default.
                bool returnValue = Module1.emd(impl);
                GC.KeepAlive(this);
                return returnValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl != null)
                {
                    Module1.emc(impl, value);
                    GC.KeepAlive(this);
                }
            }
        }


        /// <summary>
        /// The number of bytes in the JSON document.
        /// </summary>
        public unsafe int Size
        {
            get
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl == null)
                {
                    return 0;
                }
                // There is no setter. A null impl reports 0, which cannot be told apart from a
                // zero-byte document.
                int returnValue = Module1.elz(impl);
                GC.KeepAlive(this);
                return returnValue;
            }
        }


        /// <summary>
        /// Indicates whether to parse strictly. The default value is false. When false,
        /// the parser can parse documents that don't explicitly follow the rules of the
        /// JSON standard. For example, object member names are not required to be enclosed
        /// in a string, and floating point values may contain redundant leading zeros in
        /// the exponent.
        /// </summary>
        public unsafe bool Strict
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl == null)
                {
                    return false;
                }
                // A null impl reads false, which also matches the lenient default the summary
                // describes.
                bool returnValue = Module1.ely(impl);
                GC.KeepAlive(this);
                return returnValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                ClsJsonObject *impl = this.m_impl;
                if (impl != null)
                {
                    // The value goes to Module1.elx. Nothing on the managed side validates or
                    // stores it.
                    Module1.elx(impl, value);
                    GC.KeepAlive(this);
                }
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
                // Only one release routine runs per call: ReleaseManaged from the public Dispose,
                // ReleaseUnmanaged from the finalizer.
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
        ~JsonObject()
        {
            // The finalizer passes false, so only the ReleaseUnmanaged branch is taken on this
            // path.
            Dispose(false);
            return;
        }


        /// <summary>
        /// Must be called when you are finished using an instance of this class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after Dispose(true) keeps Dispose(false) from running later
            // for the same object.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

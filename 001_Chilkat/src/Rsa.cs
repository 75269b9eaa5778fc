/*
 * Wraps a native RSA object. The pointer constructor adopts an existing object and the default
 * constructor creates a new one; each takes one reference. Every member checks m_impl for null
 * before forwarding to Module1. String values travel in temporary XStrings, while the boolean and
 * integer options pass straight through. One sequence the members allow is UnlockComponent, then
 * ImportPrivateKey with an XML key, then setting the padding flags and EncodingMode, then
 * SignStringENC. Dispose releases the reference once.
 */
namespace Chilkat {
    using global::System;

    public partial class Rsa : IDisposable {
        object m_lockImpl;
        /// <summary>
        /// This is null when creation failed, when a null pointer was adopted, or after Dispose.
        /// </summary>
        unsafe ClsRsa * m_impl;

        /// <summary>
        /// Same reference-taking rule as the Url pointer constructor.
        /// </summary>
        unsafe public Rsa(void * impl)
        {
            // The pointer is adopted as given. A null pointer yields an inert wrapper that returns
            // null, false or 0 everywhere.
            m_impl = (ClsRsa *)(impl);
            m_lockImpl = new object();
            // Each wrapper counts its own reference, so disposing this wrapper drops only the one
            // taken here.
            if (this.m_impl != null)
                Module1.auf((RefCountedObject*)this.m_impl);
            Module1.ta = 864;
            System.GC.KeepAlive(this);
        }

        unsafe public Rsa()
        {
            this.m_lockImpl = new object();
            // Rsa_new may return null. The object then stays inert instead of throwing.
            this.m_impl = Module1.Rsa_new();
            if (this.m_impl != null)
                Module1.auf((RefCountedObject*)this.m_impl);
            Module1.ta = 864;
            System.GC.KeepAlive(this);
        }
        /// <summary>
        /// String properties and arguments cross to the native object as XString handles, made and
        /// freed around each call.
        /// </summary>
        unsafe public string Charset {
            get {
                if (m_impl == null) {
                    return null;
                }
                // retVal already holds a managed copy when XString_delete runs, so the conversion
                // must come first.
                XString * x = Module1.aso();
                Module1.Rsa_getCharset(m_impl,x);
                string retVal = CkMarshal.XToString(x);
                Module1.XString_delete(x);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                // A set on a disposed wrapper is dropped without any error.
                if (m_impl != null) {
                    XString * x = Module1.aso();
                    CkMarshal.StringToX(value,x);
                    Module1.Rsa_putCharset(m_impl,x);
                    Module1.XString_delete(x);
                    System.GC.KeepAlive(this);
                }
            }
        }
        /// <summary>
        /// This follows the same get and put pattern as Charset. The wrapper passes any text
        /// through without validation.
        /// </summary>
        unsafe public string EncodingMode {
            get {
                if (m_impl == null) {
                    return null;
                }
                XString * x = Module1.aso();
                Module1.Rsa_getEncodingMode(m_impl,x);
                string retVal = CkMarshal.XToString(x);
                Module1.XString_delete(x);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    XString * x = Module1.aso();
                    CkMarshal.StringToX(value,x);
                    Module1.Rsa_putEncodingMode(m_impl,x);
                    Module1.XString_delete(x);
                    System.GC.KeepAlive(this);
                }
            }
        }
        unsafe public string Version {
            get {
                if (m_impl == null) {
                    return null;
                }
                XString * x = Module1.aso();
                // The shared base-object getter takes a ClsBase pointer, so m_impl is cast to fit
                // it. The property is read-only.
                Module1.CkObject_getVersion((ClsBase *)m_impl,x);
                string retVal = CkMarshal.XToString(x);
                Module1.XString_delete(x);
                System.GC.KeepAlive(this);
                return retVal;
            }
        }
        /// <summary>
        /// This returns false both when the wrapper is disposed and when the native call rejects
        /// the code; the bool alone does not tell them apart.
        /// </summary>
        unsafe public bool UnlockComponent(string unlockCode)
        {
            if (m_impl == null) {
                return false;
            }
            XString * x = Module1.aso();
            CkMarshal.StringToX(unlockCode,x);
            bool retVal = Module1.Rsa_unlockComponent(m_impl,x);
            Module1.XString_delete(x);
            System.GC.KeepAlive(this);
            return retVal;
        }
        /// <summary>
        /// The whole XML key is marshalled as one string. The result is the native bool, and it is
        /// also false for a disposed wrapper.
        /// </summary>
        unsafe public bool ImportPrivateKey(string xmlKey)
        {
            if (m_impl == null) {
                return false;
            }
            XString * x = Module1.aso();
            CkMarshal.StringToX(xmlKey,x);
            bool retVal = Module1.Rsa_importPrivateKey(m_impl,x);
            Module1.XString_delete(x);
            System.GC.KeepAlive(this);
            return retVal;
        }
        /// <summary>
        /// Returns the encoded signature, or null when signing fails.
        /// </summary>
        unsafe public string SignStringENC(string strToBeHashed, string hashAlg)
        {
            if (m_impl == null) {
                return null;
            }
            // Two input XStrings and one output XString are used. All three are deleted on both
            // the success path and the failure path, after xOut has been converted.
            XString * x1 = Module1.aso();
            XString * x2 = Module1.aso();
            XString * xOut = Module1.aso();
            CkMarshal.StringToX(strToBeHashed,x1);
            CkMarshal.StringToX(hashAlg,x2);
            // xOut is read only when the native call returns true; otherwise the method returns
            // null.
            string retVal = Module1.Rsa_signStringENC(m_impl,x1,x2,xOut) ? CkMarshal.XToString(xOut) : null;
            Module1.XString_delete(x1);
            Module1.XString_delete(x2);
            Module1.XString_delete(xOut);
            System.GC.KeepAlive(this);
            return retVal;
        }
        /// <summary>
        /// Returns the raw pointer without taking a reference or calling GC.KeepAlive. The pointer
        /// is valid only while this wrapper is alive and not disposed. It can be handed to the
        /// Rsa(void*) constructor, which takes its own reference.
        /// </summary>
        unsafe public void * getImpl()
        {
            return m_impl;
        }
        unsafe public bool LittleEndian {
            get {
                if (m_impl == null) {
                    return false;
                }
                // The value comes from Module1.gby and is written with Module1.gbx. It is
                // forwarded unchanged and returns false once disposed.
                bool retVal = Module1.gby(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.gbx(m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        unsafe public bool NoUnpad {
            get {
                if (m_impl == null) {
                    return false;
                }
                // After Dispose this returns false, which cannot be told apart from an unset flag.
                bool retVal = Module1.gbw(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.gbv(m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        /// <summary>
        /// Read-only; returns 0 when there is no native object, the same value the native side may
        /// return before a key is present.
        /// </summary>
        unsafe public int NumBits {
            get {
                if (m_impl == null) {
                    return 0;
                }
                int retVal = Module1.gbu(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
        }
        /// <summary>
        /// OaepPadding and PkcsPadding are separate flags stored natively; nothing here keeps them
        /// mutually exclusive, so setting one does not clear the other.
        /// </summary>
        unsafe public bool OaepPadding {
            get {
                if (m_impl == null) {
                    return false;
                }
                bool retVal = Module1.gbn(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.gbm(m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        unsafe public bool PkcsPadding {
            get {
                if (m_impl == null) {
                    return false;
                }
                bool retVal = Module1.gbl(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.gbk(m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        /// <summary>
        /// Passed to the native object unchanged; this wrapper does no range check, so negative or
        /// oversized values reach the native side as given.
        /// </summary>
        unsafe public int PssSaltLen {
            get {
                if (m_impl == null) {
                    return 0;
                }
                // After Dispose this also returns 0.
                int retVal = Module1.gbj(m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    Module1.gbi(m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        /// <summary>
        /// Both release paths give back the reference this wrapper took, once: m_impl is cleared
        /// first, so a second Dispose finds nothing to release.
        /// </summary>
        unsafe void DisposeChilkatRef()
        {
            // Locking on the instance serialises concurrent Dispose calls. Outside code that locks
            // the same Rsa object also blocks this path.
            lock (this) {
                DisposeChilkatPtr();
            }
        }
        unsafe void DisposeChilkatPtr()
        {
            ClsRsa * impl = m_impl;
            // The field is cleared before the release call, so any member entered afterwards sees
            // null and returns its neutral value.
            m_impl = null;
            if (impl != null) {
                Module1.CkObject_release((RefCountedObject *)impl);
            }
        }
        /// <summary>
        /// Only the disposing branch takes the lock. The finalizer branch calls DisposeChilkatPtr
        /// directly.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {

            if (disposing) {
                DisposeChilkatRef();
            }
            else {
                DisposeChilkatPtr();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed after the release, so the finalizer branch never runs
            // once Dispose has.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}

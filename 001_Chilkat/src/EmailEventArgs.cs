/*
 * Holds the details of one email for an event handler. The constructor turns six UTF-8 native
 * strings into managed strings and stores them with a size, and the read-only properties return
 * those stored values unchanged. The getters never read the native pointers again, so each value
 * is fixed once construction finishes. Dispose runs the managed-release step and suppresses
 * finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace Chilkat {
    public class EmailEventArgs : System.EventArgs, System.IDisposable {
        private string m_subject;
        private string m_fromName;
        private string m_fromAddr;
        private string m_uidl;
        private string m_date;
        private string m_returnPath;
        private int m_size;
        public unsafe EmailEventArgs(sbyte* s1, sbyte* s2, sbyte* s3, sbyte* s4, sbyte* s5, sbyte* s6, int sz)
        {
            this.m_size = sz;
            // The pointer arguments do not follow field order: s1 is the subject, s2 the from
            // address, s3 the from name, s4 the return path, s5 the date and s6 the Uidl value. A
            // caller passing them in declaration order would swap values.
            this.m_subject = CkMarshal.Utf8ToString(s1);
            this.m_fromName = CkMarshal.Utf8ToString(s3);
            this.m_fromAddr = CkMarshal.Utf8ToString(s2);
            this.m_uidl = CkMarshal.Utf8ToString(s6);
            this.m_date = CkMarshal.Utf8ToString(s5);
            this.m_returnPath = CkMarshal.Utf8ToString(s4);
            GC.KeepAlive(this);
        }
        private void releaseManaged()
        {
        }
        public string Subject {
            get {
                return this.m_subject;
            }
        }
        public string FromName {
            get {
                return this.m_fromName;
            }
        }
        public string FromAddr {
            get {
                return this.m_fromAddr;
            }
        }
        public string Uidl {
            get {
                return this.m_uidl;
            }
        }
        public string ReturnPath {
            get {
                return this.m_returnPath;
            }
        }
        public string Date {
            get {
                return this.m_date;
            }
        }
        public int Size {
            get {
                return this.m_size;
            }
        }
        /// <summary>
        /// Dispose() calls this with true, which runs releaseManaged. With false nothing is
        /// released.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing) {
                this.releaseManaged();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}

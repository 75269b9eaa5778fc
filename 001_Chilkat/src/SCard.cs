/*
 * Wraps a native smart-card object and exposes six events. Each event has a private delegate
 * field, add and remove accessors that combine under a lock on the instance, a protected raise_
 * method and a public Fire method. Both raise_ and Fire read the field once into a local and
 * invoke it only when it is non-null, so firing with no subscribers does nothing. Construction,
 * LastMethodSuccess and disposal follow the reference rule of the other wrappers: one reference is
 * taken per non-null pointer and one release happens when m_impl is cleared.
 */
namespace Chilkat {
    using global::System;

    public partial class SCard : IDisposable {
        /// <summary>
        /// Each delegate type pairs with one field and one event below. Handlers receive the sender
        /// passed to raise_ or to Fire.
        /// </summary>
        public delegate void AbortCheckEventHandler(object sender, AbortCheckEventArgs args);
        public delegate void BinaryDataEventHandler(object sender, BinaryDataEventArgs args);
        public delegate void PercentDoneEventHandler(object sender, PercentDoneEventArgs args);
        public delegate void ProgressInfoEventHandler(object sender, ProgressInfoEventArgs args);
        public delegate void TaskCompletedEventHandler(object sender, TaskCompletedEventArgs args);
        public delegate void TextDataEventHandler(object sender, TextDataEventArgs args);
        object m_lockImpl;
        /// <summary>
        /// This is null after Dispose or when creation failed. Only LastMethodSuccess and disposal
        /// read it in this class.
        /// </summary>
        unsafe ClsSCard * m_impl;
        /// <summary>
        /// There are six independent handler lists. Each is null until its first subscriber and
        /// becomes null again after its last subscriber is removed, because Delegate.Remove returns
        /// null for an emptied list.
        /// </summary>
        AbortCheckEventHandler m_abortCheck;
        PercentDoneEventHandler m_percentDone;
        ProgressInfoEventHandler m_progressInfo;
        TextDataEventHandler m_textData;
        BinaryDataEventHandler m_binaryData;
        TaskCompletedEventHandler m_taskCompleted;

        /// <summary>
        /// Same reference-taking rule as the Url pointer constructor: one Module1.auf call per
        /// non-null pointer, matched by one release on dispose.
        /// </summary>
        unsafe public SCard(void * impl)
        {
            // impl is adopted as given. Module1.auf is skipped for null, so no release is owed.
            m_impl = (ClsSCard *)(impl);
            m_lockImpl = new object();
            if (this.m_impl != null)
                Module1.auf((RefCountedObject*)this.m_impl);
            Module1.ta = 864;
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Module1.gde creates the native card object; a null result leaves this wrapper inert
        /// rather than throwing.
        /// </summary>
        unsafe public SCard()
        {
            this.m_lockImpl = new object();
            this.m_impl = Module1.gde();
            if (this.m_impl != null)
                Module1.auf((RefCountedObject*)this.m_impl);
            Module1.ta = 864;
            System.GC.KeepAlive(this);
        }





        /// <summary>
        /// Returns the raw pointer without a new reference. It is valid only until Dispose.
        /// </summary>
        unsafe public void * getImpl()
        {
            return m_impl;
        }
        /// <summary>
        /// Same always-true EnableEvents as in Rest; the setter discards its value.
        /// </summary>
        public bool EnableEvents {
            get {
                return true;
            }
            set {
            }
        }

        public event AbortCheckEventHandler OnAbortCheck {
            // Same locked Combine pattern as Rest; SCard keeps its own delegate fields, so
            // subscribers of one class never receive the other's events.
            add {  lock (this) { m_abortCheck = (AbortCheckEventHandler)System.Delegate.Combine(m_abortCheck, value); } System.GC.KeepAlive(this); }
            // Removing a handler that was never added leaves the list unchanged.
            remove {  lock (this) { m_abortCheck = (AbortCheckEventHandler)System.Delegate.Remove (m_abortCheck, value); } System.GC.KeepAlive(this); }
        }
        /// <summary>
        /// The read takes no lock. The local is a snapshot, so a handler removed while this call
        /// runs may still run once.
        /// </summary>
        protected void raise_OnAbortCheck(object value0,AbortCheckEventArgs value1)
        {
            AbortCheckEventHandler handler = m_abortCheck;

            if (handler != null) {
                handler(value0,value1);
            }
        }
        /// <summary>
        /// This is the public counterpart of raise_OnAbortCheck. Any caller can push an event with
        /// its own sender and args, and it reaches the same subscribers.
        /// </summary>
        public void FireAbortCheck(object sender,AbortCheckEventArgs args)
        {
            AbortCheckEventHandler handler = m_abortCheck;

            if (handler != null) {
                handler(sender,args);
            }
        }
        /// <summary>
        /// This uses the same accessor pattern as OnAbortCheck, applied to m_percentDone.
        /// </summary>
        public event PercentDoneEventHandler OnPercentDone {
            add {  lock (this) { m_percentDone = (PercentDoneEventHandler)System.Delegate.Combine(m_percentDone, value); } System.GC.KeepAlive(this); }
            remove {  lock (this) { m_percentDone = (PercentDoneEventHandler)System.Delegate.Remove (m_percentDone, value); } System.GC.KeepAlive(this); }
        }
        protected void raise_OnPercentDone(object value0,PercentDoneEventArgs value1)
        {
            PercentDoneEventHandler handler = m_percentDone;

            if (handler != null) {
                handler(value0,value1);
            }
        }
        /// <summary>
        /// Fire and raise_ behave the same and differ only in visibility. The same holds for every
        /// event below.
        /// </summary>
        public void FirePercentDone(object sender,PercentDoneEventArgs args)
        {
            PercentDoneEventHandler handler = m_percentDone;

            if (handler != null) {
                handler(sender,args);
            }
        }
        public event ProgressInfoEventHandler OnProgressInfo {
            add {  lock (this) { m_progressInfo = (ProgressInfoEventHandler)System.Delegate.Combine(m_progressInfo, value); } System.GC.KeepAlive(this); }
            remove {  lock (this) { m_progressInfo = (ProgressInfoEventHandler)System.Delegate.Remove (m_progressInfo, value); } System.GC.KeepAlive(this); }
        }
        protected void raise_OnProgressInfo(object value0,ProgressInfoEventArgs value1)
        {
            ProgressInfoEventHandler handler = m_progressInfo;

            if (handler != null) {
                handler(value0,value1);
            }
        }
        public void FireProgressInfo(object sender,ProgressInfoEventArgs args)
        {
            ProgressInfoEventHandler handler = m_progressInfo;

            if (handler != null) {
                handler(sender,args);
            }
        }
        /// <summary>
        /// Text and binary data have separate lists, so a subscriber to one never receives the
        /// other.
        /// </summary>
        public event TextDataEventHandler OnTextData {
            add {  lock (this) { m_textData = (TextDataEventHandler)System.Delegate.Combine(m_textData, value); } System.GC.KeepAlive(this); }
            remove {  lock (this) { m_textData = (TextDataEventHandler)System.Delegate.Remove (m_textData, value); } System.GC.KeepAlive(this); }
        }
        protected void raise_OnTextData(object value0,TextDataEventArgs value1)
        {
            TextDataEventHandler handler = m_textData;

            if (handler != null) {
                handler(value0,value1);
            }
        }
        public void FireTextData(object sender,TextDataEventArgs args)
        {
            TextDataEventHandler handler = m_textData;

            if (handler != null) {
                handler(sender,args);
            }
        }
        public event BinaryDataEventHandler OnBinaryData {
            add {  lock (this) { m_binaryData = (BinaryDataEventHandler)System.Delegate.Combine(m_binaryData, value); } System.GC.KeepAlive(this); }
            remove {  lock (this) { m_binaryData = (BinaryDataEventHandler)System.Delegate.Remove (m_binaryData, value); } System.GC.KeepAlive(this); }
        }
        protected void raise_OnBinaryData(object value0,BinaryDataEventArgs value1)
        {
            BinaryDataEventHandler handler = m_binaryData;

            if (handler != null) {
                handler(value0,value1);
            }
        }
        public void FireBinaryData(object sender,BinaryDataEventArgs args)
        {
            BinaryDataEventHandler handler = m_binaryData;

            if (handler != null) {
                handler(sender,args);
            }
        }
        public event TaskCompletedEventHandler OnTaskCompleted {
            add {  lock (this) { m_taskCompleted = (TaskCompletedEventHandler)System.Delegate.Combine(m_taskCompleted, value); } System.GC.KeepAlive(this); }
            remove {  lock (this) { m_taskCompleted = (TaskCompletedEventHandler)System.Delegate.Remove (m_taskCompleted, value); } System.GC.KeepAlive(this); }
        }
        protected void raise_OnTaskCompleted(object value0,TaskCompletedEventArgs value1)
        {
            TaskCompletedEventHandler handler = m_taskCompleted;

            if (handler != null) {
                handler(value0,value1);
            }
        }
        /// <summary>
        /// This also checks for null, so a completion fired with no subscribers is dropped
        /// silently.
        /// </summary>
        public void FireTaskCompleted(object sender,TaskCompletedEventArgs args)
        {
            TaskCompletedEventHandler handler = m_taskCompleted;

            if (handler != null) {
                handler(sender,args);
            }
        }
        /// <summary>
        /// The getter returns false both after Dispose and after a failed native call.
        /// </summary>
        unsafe public bool LastMethodSuccess {
            get {
                if (m_impl == null) {
                    return false;
                }
                bool retVal = Module1.atf((ClsBase *)m_impl);
                System.GC.KeepAlive(this);
                return retVal;
            }
            set {
                if (m_impl != null) {
                    // The flag is written through Module1.ate. A disposed wrapper ignores the
                    // write.
                    Module1.ate((ClsBase *)m_impl,value);
                    System.GC.KeepAlive(this);
                }
            }
        }
        /// <summary>
        /// Same split as in Rest: the disposing path releases the counted reference, the finalizer
        /// path only frees the raw pointer.
        /// </summary>
        /// <summary>
        /// Both release paths give back the reference this wrapper took, once: m_impl is cleared
        /// first, so a second Dispose finds nothing to release.
        /// </summary>
        unsafe void DisposeChilkatRef()
        {
            // This locks on the same monitor as the event accessors, so a Dispose waits for an add
            // or remove in progress, and the reverse.
            lock (this) {
                DisposeChilkatPtr();
            }
        }
        /// <summary>
        /// Subscriptions survive the release. The Fire methods still work after it because they
        /// never touch m_impl.
        /// </summary>
        unsafe void DisposeChilkatPtr()
        {
            ClsSCard * impl = m_impl;
            m_impl = null;
            if (impl != null) {
                Module1.CkObject_release((RefCountedObject *)impl);
            }
        }
        /// <summary>
        /// The finalizer branch skips the lock that the event accessors share.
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
            // Finalization is suppressed after the release, so DisposeChilkatPtr is not reached a
            // second time from a finalizer.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}

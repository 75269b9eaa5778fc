using System;
using System.Runtime.InteropServices;

namespace Chilkat
{
	//* <summary>Event args that contain a percent-done number and a property that can be used to abort a time-consuming method.</summary>
    public class PercentDoneEventArgs : System.EventArgs, IDisposable
	{
        /// <summary>
        /// Stored exactly as the caller passed it; no clamping to a 0..100 range is done here.
        /// </summary>
        private int m_percentDone;
        /// <summary>
        /// Starts false so the operation continues unless a handler sets Abort.
        /// </summary>
        private bool m_abort;
        /// <summary>
        // Some Chilkat .NET events are called during time-consuming operations making it possible to
        // abort.  If the "Abort" property of PercentDoneEventArgs is set to true, then the time-consuming
        // method will abort and return with a status of false.
        /// </summary>
		public PercentDoneEventArgs(System.Int32 pctDone)
		{
            // Read-only after construction; only Abort can change during the handler.
            m_percentDone = pctDone;
            // By default, set Abort to false.
            m_abort = false;
        }
        
        private void ReleaseResources()
        {
        }


        /// <summary>
        /// Gets or sets the Abort property.
        /// </summary>
        public bool Abort
        {
            // U1 marshals the flag as one byte, matching the Abort property on the other event
            // args.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return this.m_abort; }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { this.m_abort = value; }
        }

        /// <summary>
        /// Gets the PercentDone value.
        /// </summary>
        public System.Int32 PercentDone { get { return this.m_percentDone; } }
        /// <summary>
        /// No finalizer is declared, so disposing is true only when called from Dispose.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
			if (disposing)
				ReleaseResources ();
		}
        /// <summary>
        /// Deterministically releases any resources held by this object.
        /// </summary>
        public void Dispose()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}
	}
}

using System;
using System.Runtime.InteropServices;

namespace Chilkat
{
	//* <summary>Event args that contain a property that can be used to abort time consuming
	//* operations in most Chilkat .NET events.</summary>
    public class AbortCheckEventArgs : System.EventArgs, IDisposable
	{
        /// <summary>
        /// Starts false on every instance, so a handler that never touches Abort lets the operation
        /// continue.
        /// </summary>
        private bool m_abort;
        /// <summary>
        // Some Chilkat .NET events are called during time-consuming operations making it possible to
        // abort.  If the "Abort" property of AbortCheckEventArgs is set to true, then the time-consuming
        // method will abort and return with a status of false.
        /// </summary>
		public AbortCheckEventArgs()
		{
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
            // The U1 attribute marshals the value as a single byte rather than a four-byte BOOL.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return this.m_abort; }


            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { this.m_abort = value; }
        }
        /// <summary>
        /// Part of the dispose pattern; with no finalizer declared, disposing is only ever true
        /// here.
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
			// Kept so that a derived class adding a finalizer still skips it after an explicit
			// Dispose.
			GC.SuppressFinalize (this);
		}
	}
}

using System;
using System.Runtime.InteropServices;

namespace Chilkat
{
	//* <summary>Event args that contain progress information..</summary>
    public class ProgressInfoEventArgs : System.EventArgs, IDisposable
	{
        private string m_name;
        private string m_value;
        /// <summary>
        // Some Chilkat .NET events provide progress information.
        /// </summary>
        unsafe public ProgressInfoEventArgs(sbyte* name, sbyte* value)
        {
            // Both strings are decoded from UTF-8 and copied into managed memory, so the native
            // buffers need not outlive the constructor.
            m_name = CkMarshal.Utf8ToString(name);
            m_value = CkMarshal.Utf8ToString(value);

            // Keeps this object reachable until the native strings have been converted.
            GC.KeepAlive(this);
        }
        
        private void ReleaseResources()
        {
        }

        /// <summary>
        /// Gets the progress information Name property.
        /// </summary>
        public System.String Name { get { return this.m_name; } }
        
        /// <summary>
        /// Gets the progress information Value property.
        /// </summary>
        public System.String Value { get { return this.m_value; } }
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
            // Keeps the object reachable until Dispose has finished running.
            GC.KeepAlive(this);

		}
	}
}

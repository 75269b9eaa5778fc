using System;
using System.Runtime.InteropServices;

namespace Chilkat
{
	/// <summary>
	/// Event arguments that contain binary data.
	/// </summary>
    public class BinaryDataEventArgs : System.EventArgs, IDisposable
	{
        private byte[] m_data;
        /// <summary>
        /// Constructor
        /// </summary>
        unsafe public BinaryDataEventArgs(byte* data, uint length)
        {
            // The uint length is cast to int, so a length above int.MaxValue becomes negative
            // before it reaches the copy.
            m_data = CkMarshal.UnmanagedToManaged(data,
                (int)length);
        }
        
        private void ReleaseResources()
        {
        }


        /// <summary>
        /// Gets the Data property.
        /// </summary>
        public byte[] Data { get { return this.m_data; } }

        /// <summary>
        /// No finalizer is declared, so only Dispose calls this, with disposing set to true.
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

using System;
using System.Runtime.InteropServices;

namespace Chilkat
{
	//* <summary>Event args that contain text (not necessarily any particular string encoding)..</summary>
    public class TextDataEventArgs : System.EventArgs, IDisposable
	{
        private string m_data;
        /// <summary>
        // Some Chilkat .NET events provide notification of receiving text data..
        /// </summary>
        unsafe public TextDataEventArgs(sbyte* data)
        {
            // The text is decoded as UTF-8 into a managed string, so Data stays valid after the
            // native buffer goes away.
            m_data = CkMarshal.Utf8ToString(data);

            // Keeps this instance reachable until the conversion finishes.
            GC.KeepAlive(this);
        }
        
        private void ReleaseResources()
        {
        }

        /// <summary>
        /// Gets the event data.
        /// </summary>
        public System.String Data { get { return this.m_data; } }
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
            // Keeps the instance reachable through the end of Dispose.
            GC.KeepAlive(this);

		}
	}
}

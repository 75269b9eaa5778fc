/*
 * Carries one tar entry's name, size and directory flag to an event handler, and turns the native
 * UTF-8 name into a managed string when it is built. Skip starts false and is the only value a
 * handler can change; disposing frees nothing.
 */
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Chilkat {
    public class NextTarFileEventArgs : EventArgs, IDisposable
    {

		string m_fileName;
		long m_fileSize;
		bool m_isDirectory;
		bool m_skip;

		public unsafe NextTarFileEventArgs(sbyte *fileName, long fileSize, [MarshalAs(UnmanagedType.U1)] bool bIsDirectory)
		{
			m_fileSize = fileSize;
			m_isDirectory = bIsDirectory;
			m_skip = false;
			// The name is converted once here, so the native pointer is not kept after the
			// constructor returns.
			m_fileName = CkMarshal.Utf8ToString(fileName);
			GC.KeepAlive(this);
		}

		private void ReleaseResources() { }
		
		public string FileName
		{
			get { return m_fileName; }
		}

		public long FileSize
		{
			get { return m_fileSize; }
		}

		public bool IsDirectory
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_isDirectory; }
		}

		public bool Skip
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_skip; }

			[param: MarshalAs(UnmanagedType.U1)]
             set { m_skip = value; }
		}

		/// <summary>
		/// Only the disposing path calls ReleaseResources, which is empty, so a call with false
		/// does nothing.
		/// </summary>
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Cleanup code here...
				ReleaseResources();
            } 
        }

        public void Dispose()
        {
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
        }

    }	
}
#pragma warning restore 1591

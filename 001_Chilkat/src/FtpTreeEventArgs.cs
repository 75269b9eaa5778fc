using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Chilkat {
	/// <summary>
	/// Event arguments for a path visited while walking an FTP directory tree.
	/// </summary>
	public class FtpTreeEventArgs : System.EventArgs, IDisposable {

		private string m_path;
		private bool m_skip;
		private long m_numBytes;

		/// <summary>
		/// Path is copied into a managed string here, so the native buffer is not needed after the
		/// constructor returns.
		/// </summary>
		public unsafe FtpTreeEventArgs(SByte *path, long numBytes)
		{
			// Copy the unmanaged string to managed memory.
			m_path = CkMarshal.Utf8ToString(path);
			m_numBytes = numBytes;
			m_skip = false;
		}

		/// <summary>
		/// Used when no byte count is supplied; NumBytes then reads 0.
		/// </summary>
		public unsafe FtpTreeEventArgs(SByte *path)
		{
			// Copy the unmanaged string to managed memory.
			m_path = CkMarshal.Utf8ToString(path);
			m_numBytes = 0;
			m_skip = false;
		}

		/// <summary>
		/// Holds no native resources, so explicit disposal does nothing.
		/// </summary>
		private void ReleaseResources()
		{
		}

		public string Path {
			get {
				return m_path;
			}
		}

		public long NumBytes {
			get {
				return m_numBytes;
			}
		}

		/// <summary>
		/// Starts false; a handler sets it to true to tell the tree walk to skip this path.
		/// </summary>
		public bool Skip {
			[return:MarshalAs(UnmanagedType.U1)]
			get {
				return m_skip;
			}
			[param:MarshalAs(UnmanagedType.U1)]
			set {
				m_skip = value;
			}
		}

		// ----------------------------------------------------
		// Dispose support.
		// When the application does have a using block,
		// the dispose method will be called with disposing = true.
		// When there is a using block, it means the app wants to
		// reclaim the memory resources immediately rather
		// than wait for the GC thread.

		// ----------------------------------------------------
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			// This class has no finalizer, so the disposing=false path does nothing.
			if ( disposing  ) {
				ReleaseResources();	// This is the "Manual" dispose method.  i.e. using-block
			}
		}

		/// 	Can be called to explicitly free/dispose of the resources used by this object.
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

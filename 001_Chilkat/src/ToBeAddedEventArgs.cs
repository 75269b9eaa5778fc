/*
 * Holds the arguments of a ToBeAdded event: a file name and size copied in once at construction
 * and exposed read-only, plus an Exclude flag the handler may set. Dispose goes through the
 * virtual Dispose(true), which calls ReleaseImpl.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;

namespace Chilkat {

	/// <summary>
	/// <para>EventArgs provided to the handler for the ToBeAdded event.</para>
	/// </summary>
	public class ToBeAddedEventArgs : EventArgs, IDisposable
	{
		private String m_fileName;
		private Int64 m_fileSize;
		private Boolean m_exclude;

		/// <summary>
		/// The native name pointer is turned into a managed string here, so after construction the
		/// args hold only managed values.
		/// </summary>
		public unsafe ToBeAddedEventArgs(sbyte *fileName, Int64 fileSize)
		{
			m_fileSize = fileSize;
			m_exclude = false;
			m_fileName = CkMarshal.Utf8ToString(fileName);
			GC.KeepAlive(this);
		}

		private void ReleaseImpl()
		{
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
		{
			if (disposing)
			  {
			  ReleaseImpl();
			  }
		}

		public String FileName
	 	 {
		   	get { return m_fileName; }
		 }

		public Int64 FileSize
	 	 {
		   	get { return m_fileSize; }
		 }

		public Boolean Exclude
	 	 {
		   	[return: MarshalAs(UnmanagedType.U1)]
			get { return m_exclude; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { m_exclude = value; }
		 }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

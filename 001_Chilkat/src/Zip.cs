/*
 * Six event-argument classes carry per-entry data for directory and file events. Each constructor
 * copies its native arguments into private fields, converting the native name pointer with
 * CkMarshal.Utf8ToString, and exposes them read-only. Every class also has exactly one writable
 * flag: Exclude in the three ToBe classes and Abort in the three past-tense classes. That flag
 * starts false and keeps that value unless a handler sets it. Dispose in each class calls the
 * virtual Dispose(true) and then suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;

namespace Chilkat {

	/// <summary>
	/// <para>EventArgs provided to the handler for the DirToBeAdded event.</para>
	/// </summary>
	public class DirToBeAddedEventArgs : EventArgs, IDisposable
	{
		/// <summary>
		/// Set only in the constructor and never exposed through a setter, so the name stays fixed
		/// for the life of the args.
		/// </summary>
		private String m_dirName;
		private Boolean m_exclude;

		/// <summary>
		/// Only the directory name arrives; unlike the file events, there is no size argument.
		/// </summary>
		public unsafe DirToBeAddedEventArgs(sbyte *dirName)
		{
			m_exclude = false;
			m_dirName = CkMarshal.Utf8ToString(dirName);
			GC.KeepAlive(this);
		}

		private void ReleaseImpl()
		{
		}

		/// <summary>
		/// Only the disposing path does anything; a false argument falls through without any call.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
		{
			if (disposing)
			  {
			  ReleaseImpl();
			  }
		}

		public String DirName
	 	 {
		   	get { return m_dirName; }
		 }

		/// <summary>
		/// Writable by the handler; the MarshalAs U1 attributes mark the bool for one-byte
		/// marshaling.
		/// </summary>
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

	/// <summary>
	/// <para>EventArgs provided to the handler for the FileAdded event.</para>
	/// </summary>
	public class FileAddedEventArgs : EventArgs, IDisposable
	{
		private String m_fileName;
		private Int64 m_fileSize;
		private Boolean m_abort;

		/// <summary>
		/// FileSize is stored as a 64-bit value, so a size such as 3,000,000,000 bytes fits without
		/// overflow.
		/// </summary>
		public unsafe FileAddedEventArgs(sbyte *fileName, Int64 fileSize)
		{
			m_fileSize = fileSize;
			m_abort = false;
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

		/// <summary>
		/// Abort starts false here and keeps that value unless the handler writes true.
		/// </summary>
		public Boolean Abort
	 	 {
		   	[return: MarshalAs(UnmanagedType.U1)]
			get { return m_abort; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { m_abort = value; }
		 }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// <para>EventArgs provided to the handler for the ToBeZipped event.</para>
	/// </summary>
	public class ToBeZippedEventArgs : EventArgs, IDisposable
	{
		private String m_fileName;
		private Int64 m_fileSize;
		private Boolean m_exclude;

		/// <summary>
		/// Same shape as ToBeAddedEventArgs: name and size come in, and Exclude goes out,
		/// defaulting to false.
		/// </summary>
		public unsafe ToBeZippedEventArgs(sbyte *fileName, Int64 fileSize)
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

	/// <summary>
	/// <para>EventArgs provided to the handler for the FileZipped event.</para>
	/// </summary>
	public class FileZippedEventArgs : EventArgs, IDisposable
	{
		private String m_fileName;
		private Int64 m_compressedSize;
		private Int64 m_fileSize;
		private Boolean m_abort;

		/// <summary>
		/// Argument order is fileName, fileSize, compressedSize, while the unzip event constructors
		/// take compressedSize before fileSize; callers passing both must match each signature.
		/// </summary>
		public unsafe FileZippedEventArgs(sbyte *fileName, Int64 fileSize, Int64 compressedSize)
		{
			m_compressedSize = compressedSize;
			m_fileSize = fileSize;
			m_abort = false;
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

		/// <summary>
		/// Kept separate from FileSize, so a handler can derive a ratio; for example,
		/// compressedSize 250 over fileSize 1000 gives 0.25.
		/// </summary>
		public Int64 CompressedSize
	 	 {
		   	get { return m_compressedSize; }
		 }

		public Int64 FileSize
	 	 {
		   	get { return m_fileSize; }
		 }

		public Boolean Abort
	 	 {
		   	[return: MarshalAs(UnmanagedType.U1)]
			get { return m_abort; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { m_abort = value; }
		 }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}

	/// <summary>
	/// <para>EventArgs provided to the handler for the ToBeUnzipped event.</para>
	/// </summary>
	public class ToBeUnzippedEventArgs : EventArgs, IDisposable
	{
		private String m_fileName;
		private Int64 m_compressedSize;
		private Int64 m_fileSize;
		private Boolean m_isDirectory;
		private Boolean m_exclude;

		/// <summary>
		/// Takes compressedSize before fileSize, the reverse of FileZippedEventArgs; because both
		/// are Int64, swapping them silently exchanges the two reported sizes.
		/// </summary>
		public unsafe ToBeUnzippedEventArgs(sbyte *fileName, Int64 compressedSize, Int64 fileSize, [MarshalAs(UnmanagedType.U1)] Boolean isDirectory)
		{
			m_compressedSize = compressedSize;
			m_fileSize = fileSize;
			m_isDirectory = isDirectory;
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

		public Int64 CompressedSize
	 	 {
		   	get { return m_compressedSize; }
		 }

		public Int64 FileSize
	 	 {
		   	get { return m_fileSize; }
		 }

		/// <summary>
		/// Read-only copy of the isDirectory argument, which the constructor receives as a one-byte
		/// marshaled bool.
		/// </summary>
		public Boolean IsDirectory
	 	 {
		   	[return: MarshalAs(UnmanagedType.U1)]
			get { return m_isDirectory; }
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

	/// <summary>
	/// <para>EventArgs provided to the handler for the FileUnzipped event.</para>
	/// </summary>
	public class FileUnzippedEventArgs : EventArgs, IDisposable
	{
		private String m_fileName;
		private Int64 m_compressedSize;
		private Int64 m_fileSize;
		private Boolean m_isDirectory;
		private Boolean m_abort;

		/// <summary>
		/// Same parameter order as ToBeUnzippedEventArgs, compressedSize then fileSize, plus
		/// isDirectory; only the writable flag differs, Abort instead of Exclude.
		/// </summary>
		public unsafe FileUnzippedEventArgs(sbyte *fileName, Int64 compressedSize, Int64 fileSize, [MarshalAs(UnmanagedType.U1)] Boolean isDirectory)
		{
			m_compressedSize = compressedSize;
			m_fileSize = fileSize;
			m_isDirectory = isDirectory;
			m_abort = false;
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

		public Int64 CompressedSize
	 	 {
		   	get { return m_compressedSize; }
		 }

		public Int64 FileSize
	 	 {
		   	get { return m_fileSize; }
		 }

		/// <summary>
		/// Directory entries are flagged by this value rather than inferred from the name.
		/// </summary>
		public Boolean IsDirectory
	 	 {
		   	[return: MarshalAs(UnmanagedType.U1)]
			get { return m_isDirectory; }
		 }

		public Boolean Abort
	 	 {
		   	[return: MarshalAs(UnmanagedType.U1)]
			get { return m_abort; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { m_abort = value; }
		 }

		public void Dispose()
		{
			// Dispose(true) runs the release path first; then GC.SuppressFinalize removes the
			// object from finalization, and GC.KeepAlive keeps it reachable until the end of the
			// call.
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

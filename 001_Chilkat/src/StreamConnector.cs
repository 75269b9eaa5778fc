#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

namespace Chilkat {
	/// <summary>
	/// Holds no state or native handle, so disposing it has no effect; it keeps the standard
	/// dispose pattern.
	/// </summary>
	public class StreamConnector : IDisposable
	{

		// default constructor
		public StreamConnector()
		{
		}

		
		// Dispose Method

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		private void ReleaseManaged(){}
		

		/// <summary>
		/// Empty; no unmanaged resource is owned.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		private void ReleaseUnmanaged(){}
		


		/// <summary>
		/// Both branches call empty methods, so the disposing flag changes nothing here.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
			// Cleanup code here...

			ReleaseManaged();
			} else {
				// Executed from the GC finalizer.  
				// Do not access any managed objects.
				ReleaseUnmanaged();
			}
		}

		/// <summary>
		/// With no finalizer declared, SuppressFinalize has nothing to suppress.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
#pragma warning restore 1591

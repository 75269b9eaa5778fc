using System;
using System.Runtime.InteropServices;

namespace Chilkat
{
	/// <summary>
	/// Event arguments for a task that completed.
	/// </summary>
    public class TaskCompletedEventArgs : System.EventArgs, IDisposable
	{
        private Task m_task;
        /// <summary>
        // Provides the task that has completed.
        /// </summary>
		public TaskCompletedEventArgs(Task task)
		{

            // Stored as given with no null check; the caller decides which Task is reported.
            m_task = task;
		}
        
        /// <summary>
        /// Empty, so disposing these args leaves the referenced Task untouched.
        /// </summary>
        private void ReleaseResources()
        {
        }
        /// <summary>
        /// Gets the task.
        /// </summary>
        public Task Task { get { return this.m_task; } }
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
            // Keeps this instance reachable until Dispose returns.
            GC.KeepAlive(this);

		}
	}
}

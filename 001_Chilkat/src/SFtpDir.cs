/*
 * Wraps a native object held through m_impl. The object can be built around an existing native
 * pointer or around a new one from gjk. In both cases a non-null pointer is passed to auf.
 * LoadTaskResult can later swap the pointer for one taken from a finished Task. Reads on a null
 * pointer return false or 0.
 */
namespace Chilkat {
    using System;
    using System.Runtime.InteropServices;

public partial class SFtpDir : IDisposable
{
	private Object m_lockImpl;

	private unsafe Chilkat.ClsSFtpDir* m_impl;

	/// <summary>
	/// Adopts a pointer created elsewhere. A null impl is stored as is and skips auf, so later
	/// reads return their defaults.
	/// </summary>
	public unsafe SFtpDir(void *impl)
	{
		this.m_impl = (Chilkat.ClsSFtpDir *)impl;

		this.m_lockImpl = new Object();
		
		Chilkat.ClsSFtpDir* tmp_retval = m_impl;
		if (tmp_retval != null) { Chilkat.Module1.auf((RefCountedObject *)tmp_retval); } Chilkat.Module1.ta = 864;

        GC.KeepAlive(this);
    }


	/// <summary>
	/// Gets its native instance from gjk. If that returns null, the wrapper is still constructed
	/// and behaves like one made with a null pointer.
	/// </summary>
	public unsafe SFtpDir()
	{
		this.m_lockImpl = new Object();

		Chilkat.ClsSFtpDir* impl = Chilkat.Module1.gjk();
		this.m_impl = impl;
		
		Chilkat.ClsSFtpDir* tmp_retval = m_impl;
		if (tmp_retval != null) { Chilkat.Module1.auf((RefCountedObject *)tmp_retval); } Chilkat.Module1.ta = 864;

        GC.KeepAlive(this);
    }

	public unsafe void* getImpl() {
		return m_impl;
	}

	public unsafe bool LastMethodSuccess { [return: MarshalAs(UnmanagedType.U1)]get {
		Chilkat.ClsSFtpDir* tmp_retval = m_impl;
		if (tmp_retval == null) { return false; }
		bool retVal = Chilkat.Module1.atf((ClsBase *)tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } [param: MarshalAs(UnmanagedType.U1)]set {
		Chilkat.ClsSFtpDir* tmp_retval = m_impl;
		if (tmp_retval == null) { return; }
		Chilkat.Module1.ate((ClsBase *)tmp_retval,value);
		GC.KeepAlive(this);
		return ; } }


	public unsafe Int32 NumFilesAndDirs { get {
		Chilkat.ClsSFtpDir* tmp_retval = m_impl;
		if (tmp_retval == null) { return 0; }
		Int32 retVal = Chilkat.Module1.gjj(tmp_retval);
		
		GC.KeepAlive(this);
		return retVal; } }



	// This method returns true if the asynchronous task succeeded, which means that the object
	// property is now valid.

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool LoadTaskResult(Chilkat.Task task)
	{
		// Argument check to ensure task is non-NULL

		if (task == null) {
			// A null task returns false before m_impl is read or changed.
			return false;
		}
		Chilkat.ClsTask *taskImplAware1;

		// Convert the incoming task handle into a pointer to the native instance.
		taskImplAware1 = (Chilkat.ClsTask *)task.getImpl();

		
		if (taskImplAware1 == null) {
            GC.KeepAlive(this);
			return false;
		}

		Chilkat.ClsSFtpDir* _retval;
		// Asks the task for its result with selector 19. A null result returns false and leaves
		// m_impl and its old pointer untouched.
		_retval = (Chilkat.ClsSFtpDir *)Chilkat.Module1.bcq(taskImplAware1,19);
		if (_retval == null) {
            GC.KeepAlive(this);
			return false;
		}

		Chilkat.ClsSFtpDir *old_impl;
		old_impl = m_impl;
		// The old pointer goes to axx and the new one to auf before m_impl is reassigned. This
		// happens only on success; every earlier false return keeps the previous pointer without
		// passing it to axx.
		if (old_impl != null) { Chilkat.Module1.axx((RefCountedObject *)old_impl); }
		Chilkat.Module1.auf((RefCountedObject *)_retval);
		m_impl = _retval;

		
		return true;


	}

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            this.jir();
        else
            this.jis();
    }

    /// <summary>
    /// Same order as SFtp.Dispose: Dispose(true) first, then GC.SuppressFinalize, then a KeepAlive
    /// that holds the wrapper until both have finished.
    /// </summary>
    public void Dispose()
	{
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

}

}

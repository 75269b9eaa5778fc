// Stand-in for the native core's asynchronous task object (see Core.cs): the work a method hands
// it runs on a background thread when the task is Run.
using System;
using System.Threading;

internal class CoreTask : CoreObject
{
    // StatusInt values of this stand-in
    internal const int Empty = 0, Loaded = 1, Running = 2, Canceled = 3, Completed = 4;
    private static int s_lastId;

    internal readonly int TaskId = Interlocked.Increment(ref s_lastId);
    internal volatile int Status;
    internal volatile bool TaskSuccess;
    /// <summary>The work; it should return soon after the token is cancelled.</summary>
    internal Func<CancellationToken, bool> Work;
    /// <summary>Called on the task's thread once the work has ended.</summary>
    internal Action WhenDone;
    internal readonly CancellationTokenSource Cancellation = new CancellationTokenSource();

    internal CoreTask(Func<CancellationToken, bool> work)
    {
        Work = work;
        Status = work == null ? Empty : Loaded;
    }

    internal bool Run()
    {
        lock (this)
        {
            if (Status != Loaded)
                return Result(false, "The task is not loaded, or was already run.");
            Status = Running;
        }
        new Thread(() =>
        {
            bool ok = false;
            try { ok = Work(Cancellation.Token); }
            catch (Exception ex) { LastErrorText = ex.Message; }
            TaskSuccess = ok && !Cancellation.IsCancellationRequested;
            Status = Cancellation.IsCancellationRequested ? Canceled : Completed;
            WhenDone?.Invoke();
        }) { IsBackground = true }.Start();
        return Result(true);
    }

    internal bool Cancel()
    {
        if (Status != Running)
            return Result(false, "The task is not running.");
        Cancellation.Cancel();
        return Result(true);
    }
}

internal static unsafe partial class Module1
{
    internal static ClsTask* asp() { return (ClsTask*)NewObject(new CoreTask(null)); }
    internal static bool Task_run(ClsTask* p) { return Obj<CoreTask>(p).Run(); }
    /// <summary>Sets what runs on the task's thread once its work has ended.</summary>
    internal static void Task_whenDone(ClsTask* p, Action done) { Obj<CoreTask>(p).WhenDone = done; }
    internal static bool Task_cancel(ClsTask* p) { return Obj<CoreTask>(p).Cancel(); }
    internal static bool hnl(ClsTask* p) { int s = Obj<CoreTask>(p).Status; return s == CoreTask.Canceled || s == CoreTask.Completed; }
    internal static bool hnk(ClsTask* p) { return Obj<CoreTask>(p).Status == CoreTask.Empty; }
    internal static bool hnj(ClsTask* p) { return Obj(p).Get<bool>("KeepProgressLog"); }
    internal static void hni(ClsTask* p, bool v) { Obj(p).Set("KeepProgressLog", v); }
    internal static bool hnh(ClsTask* p) { int s = Obj<CoreTask>(p).Status; return s == CoreTask.Loaded || s == CoreTask.Running; }
    internal static int hng(ClsTask* p) { return hnl(p) ? 100 : 0; }
    internal static int hnf(ClsTask* p) { return 0; }
    internal static int hnb(ClsTask* p) { return Obj<CoreTask>(p).Status; }
    internal static int hna(ClsTask* p) { return Obj<CoreTask>(p).TaskId; }
    internal static bool hmz(ClsTask* p) { return Obj<CoreTask>(p).TaskSuccess; }
}

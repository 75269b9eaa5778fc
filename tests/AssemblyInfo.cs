using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;

// Mono's WinForms does not take forms on several threads: the test classes run one by one, and
// every test that shows forms does it on the one thread below.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    static class UiThread
    {
        static readonly BlockingCollection<Action> s_work = new BlockingCollection<Action>();

        static UiThread()
        {
            var thread = new Thread(() => { foreach (Action work in s_work.GetConsumingEnumerable()) work(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs the work on the forms thread and returns its result, or throws its exception.</summary>
        public static T Run<T>(Func<T> work)
        {
            T result = default(T);
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                s_work.Add(() =>
                {
                    try { result = work(); }
                    catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
                    done.Set();
                });
                done.Wait();
            }
            error?.Throw();
            return result;
        }
    }
}

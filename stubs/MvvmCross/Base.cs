// Stand-in for MvvmCross (not served here): main-thread dispatchers, data consumer and log types.
using System;
using System.Threading.Tasks;

namespace MvvmCross.Base
{
    public interface IMvxDataConsumer
    {
        object DataContext { get; set; }
    }

    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action, bool maskExceptions = true);
    }

    public interface IMvxMainThreadAsyncDispatcher
    {
        Task ExecuteOnMainThreadAsync(Func<Task> action, bool maskExceptions = true);
    }

    /// <summary>
    /// Runs work through Post, which a platform sets to hand the work to its UI thread (running it
    /// inline when already there); with no Post the work runs inline. Masked exceptions are
    /// written to stderr and swallowed.
    /// </summary>
    public class MvxMainThreadDispatcher : IMvxMainThreadDispatcher, IMvxMainThreadAsyncDispatcher
    {
        public Action<Action> Post { get; set; }

        public bool RequestMainThreadAction(Action action, bool maskExceptions = true)
        {
            ExecuteOnMainThreadAsync(action, maskExceptions);
            return true;
        }

        public Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true)
        {
            return ExecuteOnMainThreadAsync(() =>
            {
                action();
                return Task.CompletedTask;
            }, maskExceptions);
        }

        public Task ExecuteOnMainThreadAsync(Func<Task> action, bool maskExceptions = true)
        {
            var done = new TaskCompletionSource<bool>();
            Action run = async () =>
            {
                try
                {
                    await action();
                    done.SetResult(true);
                }
                catch (Exception e) when (maskExceptions)
                {
                    Console.Error.WriteLine("Exception masked on main thread: " + e);
                    done.SetResult(false);
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            };

            var post = Post;
            if (post == null)
                run();
            else
                post(run);
            return done.Task;
        }
    }
}

namespace MvvmCross.Logging
{
    public enum MvxLogLevel
    {
        Trace,
        Debug,
        Info,
        Warn
    }

    public interface IMvxLog
    {
    }
}

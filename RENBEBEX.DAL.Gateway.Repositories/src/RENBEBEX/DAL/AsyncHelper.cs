/*
 * Wraps synchronous work in thread-pool tasks and blocks on tasks for their results, so
 * repositories can return Tasks over synchronous context calls.
 */
using System.Threading;
using System.Threading.Tasks;

namespace RENBEBEX.DAL
{
    internal static class AsyncHelper
    {
        public static Task<TResult> Async<TResult>(Func<TResult> asyncBody)
        {
            // AttachedToParent makes an enclosing task started this way wait for this one before
            // it completes. TaskScheduler.Default keeps the work on the thread pool rather than on
            // the caller's current scheduler.
            return Task.Factory.StartNew(asyncBody,
                             CancellationToken.None,
                             TaskCreationOptions.AttachedToParent,
                             TaskScheduler.Default);
        }

        public static Task Async(Action asyncBody)
        {
            return Task.Factory.StartNew(asyncBody,
                             CancellationToken.None,
                             TaskCreationOptions.AttachedToParent,
                             TaskScheduler.Default);
        }

        public static Task<TResult> Async<TResult>(CancellationToken stoppingToken, Func<TResult> asyncBody)
        {
            // If the token is already cancelled before the task starts, the task ends cancelled
            // without running the body.
            return Task.Factory.StartNew(asyncBody,
                             stoppingToken,
                             TaskCreationOptions.AttachedToParent,
                             TaskScheduler.Default);
        }

        /// <summary>
        /// GetAwaiter().GetResult() blocks the calling thread and rethrows the task's exception
        /// itself rather than wrapping it in an AggregateException.
        /// </summary>
        public static TResult RunSync<TResult>(Task<TResult> task) => task.GetAwaiter().GetResult();
        public static void RunSync(Task task) => task.GetAwaiter().GetResult();
        public static TResult RunSync<TResult>(Func<TResult> func) => RunSync(Async(func));

    }
}

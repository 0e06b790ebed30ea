using System;
using System.Threading.Tasks;

namespace RENBEBEX.DAL
{
    /// <summary>
    /// Provides a set of static methods for running async tasks synchronously.
    /// </summary>
    internal static class AsyncHelper
    {
        /// <inheritdoc cref="Async(System.Action)" />
        public static Task<TResult> Async<TResult>(Func<TResult> asyncBody)
        {
            // AttachedToParent makes a task started inside another task hold its parent open until
            // this one completes; TaskScheduler.Default runs the body on the thread pool rather
            // than on any ambient scheduler.
            return Task.Factory.StartNew(
                asyncBody,
                System.Threading.CancellationToken.None,
                TaskCreationOptions.AttachedToParent,
                TaskScheduler.Default
            );
        }

        /// <summary>
        /// Start <paramref name="asyncBody"/> as a task attached to its parent on the default scheduler.
        /// </summary>
        public static Task Async(Action asyncBody)
        {
            // This is the same start as the generic overload, for bodies with no result.
            return Task.Factory.StartNew(
                asyncBody,
                System.Threading.CancellationToken.None,
                TaskCreationOptions.AttachedToParent,
                TaskScheduler.Default
            );
        }

        /// <summary>
        /// Wait for <paramref name="task"/> to finish, and return the result.
        /// </summary>
        public static TResult RunSync<TResult>(Task<TResult> task)
        {
            // GetResult blocks the calling thread and rethrows the original exception instead of
            // an AggregateException.
            return task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Wait for <paramref name="task"/> to finish.
        /// </summary>
        public static void RunSync(Task task)
        {
            // Like the generic overload, this blocks and rethrows the task's first exception
            // unwrapped.
            task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Run <paramref name="func"/> wrapped in a <see cref="Task"/>, then wait for the task to finish, returning the result synchronously.
        /// </summary>
        public static TResult RunSync<TResult>(Func<TResult> func)
        {
            // The body runs on a pool thread while the caller blocks, so the work never needs the
            // caller's synchronization context to finish.
            return RunSync(Async(func));
        }
    }
}

using System;
using System.Threading;
using System.Threading.Tasks;

namespace RENBEBEX.DAL
{
	/// <summary>
	/// Helpers that bridge sync and async calls. Work is run on the thread pool and the caller is
	/// blocked on the result.
	/// </summary>
	public static class AsyncHelper
    {
        /// <summary>
        /// Asyncs the specified async body.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <param name="asyncBody">The async body.</param>
        /// <returns>
        ///   <c>Task</c> of TResult.
        /// </returns>
        public static Task<TResult> Async<TResult>(Func<TResult> asyncBody)
        {
            // Runs on the default scheduler, so the body does not inherit a UI or request context.
            // AttachedToParent makes any parent task wait for this one.
            return Task.Factory.StartNew(
                asyncBody,
                CancellationToken.None,
                TaskCreationOptions.AttachedToParent,
                TaskScheduler.Default
                );
        }

        /// <summary>
        /// Asyncs the specified async body.
        /// </summary>
        /// <param name="asyncBody">The async body.</param>
        /// <returns>
        ///   <c>Task</c>.
        /// </returns>
        public static Task Async(Action asyncBody)
        {
            return Task.Factory.StartNew(
                    asyncBody,
                    CancellationToken.None,
                    TaskCreationOptions.AttachedToParent,
                    TaskScheduler.Default
            );
        }

        /// <summary>
        /// Runs the synchronous.
        /// </summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <param name="task">The task.</param>
        /// <returns>
        ///   <c>TResult</c> &gt;
        /// </returns>
        public static TResult RunSync<TResult>(Task<TResult> task)
        {
            // GetResult rethrows the original exception instead of an AggregateException. It
            // blocks the calling thread until the task ends.
            return task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Runs the synchronous.
        /// </summary>
        /// <param name="task">The task.</param>
        public static void RunSync(Task task)
        {
            task.GetAwaiter().GetResult();
        }

        /// <summary>Runs the synchronous.</summary>
        /// <typeparam name="TResult">The type of the t result.</typeparam>
        /// <param name="func">The function.</param>
        /// <returns>
        ///   <c>TResult</c>.
        /// </returns>
        public static TResult RunSync<TResult>(Func<TResult> func)
        {
            // Runs func on the thread pool and waits for it. This avoids deadlocks only when func
            // itself does not need the caller's context.
            return RunSync<TResult>(AsyncHelper.Async<TResult>(func));
        }
    }
}

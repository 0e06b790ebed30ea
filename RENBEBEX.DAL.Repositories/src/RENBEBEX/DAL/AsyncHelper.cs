namespace RENBEBEX.DAL;

/// <summary>
/// Provides helper methods for asynchronous operations.
/// </summary>
internal static class AsyncHelper
{
    /// <summary>
    /// Executes a synchronous function asynchronously.
    /// </summary>
    public static Task<TResult> Async<TResult>(Func<TResult> asyncBody)
    {
        // TaskScheduler.Default puts the body on the thread pool even when the caller has its own
        // scheduler. AttachedToParent makes an enclosing parent task wait for it, unless that
        // parent denies child attachment.
        return Task.Factory.StartNew(asyncBody,
            CancellationToken.None,
            TaskCreationOptions.AttachedToParent, 
            TaskScheduler.Default);
    }

    /// <summary>
    /// Executes a synchronous action asynchronously.
    /// </summary>
    public static Task Async(Action asyncBody)
    {
        return Task.Factory.StartNew(asyncBody,
            CancellationToken.None,
            TaskCreationOptions.AttachedToParent, 
            TaskScheduler.Default);
    }

    /// <summary>
    /// Executes a synchronous function asynchronously with cancellation token support.
    /// </summary>
    public static Task<TResult> Async<TResult>(CancellationToken stoppingToken, Func<TResult> asyncBody)
    {
        // The token only stops the task if it is cancelled before the body starts. The body itself
        // never sees it.
        return Task.Factory.StartNew(asyncBody,
            stoppingToken,
            TaskCreationOptions.AttachedToParent, 
            TaskScheduler.Default);
    }

    /// <summary>
    /// Wraps a task in a synchronous manner
    /// </summary>
    /// <typeparam name="TResult">The type of the task's result.</typeparam>
    /// <param name="task">The task.</param>
    /// <returns></returns>
    public static TResult RunSync<TResult>(Task<TResult> task) 
        => task.GetAwaiter().GetResult();

    /// <summary>
    /// Wraps a task in a synchronous manner.  
    /// </summary>
    /// <param name="task">The task to make synchronous.</param>
    public static void RunSync(Task task)
        => task.GetAwaiter().GetResult();

    /// <summary>
    /// Wraps a function in a synchronous manner.
    /// </summary>
    /// <typeparam name="TResult">The type of data to return from the function.</typeparam>
    /// <param name="func">The function to make synchronous.</param>
    public static TResult RunSync<TResult>(Func<TResult> func) 
        => RunSync(Async(func));
}

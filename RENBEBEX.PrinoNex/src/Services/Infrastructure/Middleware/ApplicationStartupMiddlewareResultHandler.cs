/*
 * Middleware that runs three one-time startup jobs on the first request and then passes each
 * request on. A static volatile flag with double-checked locking runs the jobs once per process:
 * concurrent first requests wait on the lock, then see the flag set and skip the jobs.
 */
using RENBEBEX.PrinoNex.Managers.StartUp;
using Microsoft.AspNetCore.Http;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware;

public class ApplicationStartupMiddlewareResultHandler
{
    /// <summary>
    /// The flag is static, so every instance shares it. Being volatile, the unlocked read sees the
    /// write made inside the lock.
    /// </summary>
    private static volatile bool setupRun;
    private static readonly object setupLock = new object();
    private readonly RequestDelegate _next;

    public ApplicationStartupMiddlewareResultHandler(RequestDelegate next)
    {
        _next = next;
    }

    public async Task Invoke(HttpContext context)
    {
        if (!setupRun)
        {
            lock (setupLock)
            {
                if (!setupRun)
                {
                    // The flag is set even when a job throws, so a job that throws is not retried on later
                    // requests.
                    try
                    {
                        // The jobs run in this order on the request thread, and an exception
                        // propagates out of Invoke to the request that triggered them.
                        CompanyCodeValidator.Run();
                        DashboardDataMigration.Run();
                        ObligationConditionMigration.Run();
                    }
                    finally
                    {
                        setupRun = true;
                    }
                }
            }
        }

        await _next.Invoke(context).ConfigureAwait(false);
    }
}

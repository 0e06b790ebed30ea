using RENBEBEX.PrinoNex.Managers.StartUp;
using Microsoft.AspNetCore.Http;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware;

/// <summary>
/// Runs the one-time validation and migrations on the first request.
/// </summary>
public class ApplicationStartupMiddlewareResultHandler
{
    private static bool setupRun;
    private readonly RequestDelegate _next;

    public ApplicationStartupMiddlewareResultHandler(RequestDelegate next)
    {
        _next = next;
    }

    public async Task Invoke(HttpContext context)
    {
        if (!setupRun)
        {
            // The flag is set before the jobs run, so a job that throws is not retried on later
            // requests.
            setupRun = true;

            CompanyCodeValidator.Run();
            DashboardDataMigration.Run();
            ObligationConditionMigration.Run();
        }

        await _next.Invoke(context).ConfigureAwait(false);
    }
}

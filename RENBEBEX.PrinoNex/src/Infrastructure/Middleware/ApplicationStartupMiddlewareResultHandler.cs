using RENBEBEX.PrinoNex.Infrastructure.Initialisation.Migrations;
using RENBEBEX.PrinoNex.Infrastructure.Initialisation.Validations;

using Microsoft.AspNetCore.Http;

using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware;

/// <summary>
/// Runs the data validations and migrations once per process, on the first request, before passing
/// it on.
/// </summary>
public class ApplicationStartupMiddlewareResultHandler
{
    private readonly RequestDelegate _next;
    private static bool _setupRun = false;
    private static readonly object _setupLock = new object();

    public ApplicationStartupMiddlewareResultHandler(RequestDelegate next)
    {
        _next = next;
    }

    public async Task Invoke(HttpContext context)
    {
        lock (_setupLock)
        {
            if (!_setupRun)
            {
                // The flag is set before the steps run, so a step that throws is not retried on later
                // requests, and concurrent first requests wait until the steps have finished.
                _setupRun = true;

                // conduct any data validations that aren't covered by database or code
                CompanyCodeValidator.Run();

                // migrate any data
                DashboardDataMigration.Run();
                // These run in sequence; if reordering, check whether a later migration depends on
                // data written by an earlier one.
                ObligationConditionMigration.Run();
                ObjectAccessRolePermissionMigration.Run();
                UserPermissionMigration.Run();
            }
        }

        await _next.Invoke(context).ConfigureAwait(false);
    }
}

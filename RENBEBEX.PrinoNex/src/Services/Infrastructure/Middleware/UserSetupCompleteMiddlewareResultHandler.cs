/*
 * Validation step that never fails: it only records on the session service, when one is
 * registered, that the user setup check has run, and then lets the request pass.
 */
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Exceptions;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Extensions;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using RENBEBEX.BOL.Interfaces.Managers.Security;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware
{
    public class UserSetupCompleteMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
    {
        public UserSetupCompleteMiddlewareResultHandler(RequestDelegate next) : base(next)
        {
        }

        protected override Task<bool> ValidateAsync(HttpContext context)
        {
            ISessionService sessionService = context.RequestServices.GetService<ISessionService>();
            if (sessionService != null)
            {
                sessionService.UserSetupHasBeenChecked = true;
            }

            // The result is true even when no session service could be resolved, so this step
            // never blocks a request.
            return Task.FromResult(true);
        }
    }
}

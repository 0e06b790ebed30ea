/*
 * Always allows the request. Its only effect is to mark in the session that user setup has been
 * checked, and only when a session service can be resolved.
 */
using System.Threading.Tasks;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware
{
    public class UserSetupCompleteMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
    {
        /// <summary>
        /// Keeps the base handler's default settings.
        /// </summary>
        public UserSetupCompleteMiddlewareResultHandler(RequestDelegate next) : base(next) { }

        protected override Task<bool> ValidateAsync(HttpContext context)
        {
            ISessionService sessionService = context.RequestServices.GetService<ISessionService>();
            if(sessionService != null)
            {
                sessionService.UserSetupHasBeenChecked = true;
            }
            return Task.FromResult(true);
        }
    }
}

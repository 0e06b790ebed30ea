/*
 * Confines the _SUPERUSER account to administration-related pages. For that user, a request is
 * allowed only if its path contains ADMIN or IMPERSONATION, no endpoint matched, or the endpoint
 * is an API controller, allows anonymous access, or belongs to the Error, Message, SignOut or
 * AngularChunkRedirect controller. All other users, and requests with no path, pass, and failures
 * are sent to /Administration.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Services.Security;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Controllers;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware
{
    public class SuperUserRedirectMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
    {
        public SuperUserRedirectMiddlewareResultHandler(RequestDelegate next) : base(next)
        {
            CheckUserSetup = false; //As its superuser there's no way the user can be set up yet
            FailRedirectPage = "/Administration";
        }

        protected override Task<bool> ValidateAsync(HttpContext context)
        {
            bool allowedToPage = true;

            if(context.User.Identity?.Name != null)
            {
                if(context.User.Identity.Name.ToUpperInvariant() == "_SUPERUSER")
                {
                    if(context.Request.Path.HasValue)
                    {
                        Endpoint endpoint = context.GetEndpoint();
                        string reqPath = context.Request.Path.Value.ToUpperInvariant();
                        // Metadata types are compared exactly, so subclasses of these attributes
                        // don't count. The path tests are case-insensitive substring checks, so a
                        // path such as /Reports/AdminSummary also passes.
                        allowedToPage = reqPath.Contains("ADMIN") || reqPath.Contains("IMPERSONATION") ||
                                        endpoint == null ||
                                        endpoint.Metadata.Any(x => x.GetType() == typeof(ApiControllerAttribute)) ||
                                        endpoint.Metadata.Any(x => x.GetType() == typeof(AllowAnonymousAttribute)) ||
                                        endpoint.Metadata.Any(x => x.GetType() == typeof(ControllerActionDescriptor) &&
                                                                   (x as ControllerActionDescriptor)?.ControllerName.ToUpperInvariant()
                                                                   is "ERROR" or "MESSAGE" or "SIGNOUT" or "ANGULARCHUNKREDIRECT");
                    }
                }
            }
            return Task.FromResult(allowedToPage);
        }
    }
}

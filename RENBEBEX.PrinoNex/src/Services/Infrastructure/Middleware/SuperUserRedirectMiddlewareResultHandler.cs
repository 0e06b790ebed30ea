/*
 * Validation step that keeps the _SUPERUSER account inside administration areas. Other users,
 * requests without a path, administration and impersonation paths, and endpoints marked
 * ApiController or AllowAnonymous all pass; for the remaining _SUPERUSER requests only the error,
 * message, sign-out and chunk-redirect controllers pass, and anything else fails with
 * /Administration configured as the failure page.
 */
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Http;
using System.Threading.Tasks;
using System;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using Microsoft.AspNetCore.Routing;
using System.Text.Json;
using Microsoft.Extensions.Caching.Memory;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware
{
    public class SuperUserRedirectMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
    {
        public SuperUserRedirectMiddlewareResultHandler(RequestDelegate next) : base(next)
        {
            CheckUserSetup = false;
            FailRedirectPage = "/Administration";
        }

        protected override Task<bool> ValidateAsync(HttpContext context)
        {
            bool returnValue = true;

            // The name is upper-cased before comparing, so _superuser or _SuperUser match too.
            if ((context.User.Identity?.Name) != null && context.User.Identity.Name.ToUpperInvariant() == "_SUPERUSER")
            {
                if (context.Request.Path.HasValue)
                {
                    var endpoint = context.GetEndpoint();
                    // Matching below is by substring on the upper-cased path, so /Admin/Users and
                    // also /SysAdminTools both count as administration paths and pass.
                    var path = context.Request.Path.Value.ToUpperInvariant();

                    // skip if at the administration or impersonation pages, or APIController or AllowAnonymous attribute defined
                    if (!path.Contains("ADMIN") && !path.Contains("IMPERSONATION") && endpoint != null && !endpoint.Metadata.Any(x => x.GetType() == typeof(ApiControllerAttribute)) && !endpoint.Metadata.Any(x => x.GetType() == typeof(AllowAnonymousAttribute)))
                    {
                        // if at the error, message, sign out or chunk redirect controllers, allow the request to happen
                        returnValue = endpoint.Metadata.Any(x =>
                        {
                            bool redirect = false;

                            // Only ControllerActionDescriptor metadata carries a controller name;
                            // for example a request to a Reports controller finds no listed name,
                            // Any returns false and validation fails.
                            if (x.GetType() == typeof(ControllerActionDescriptor))
                            {
                                ControllerActionDescriptor controller = x as ControllerActionDescriptor;
                                var controllerName = controller?.ControllerName.ToUpperInvariant();
                                redirect = (controllerName != null && (controllerName == "ERROR" || controllerName == "MESSAGE" || controllerName == "SIGNOUT" || controllerName == "ANGULARCHUNKREDIRECT"));
                            }

                            return redirect;
                        });
                    }
                    else
                    {
                        // This also covers the case where no endpoint was resolved for the path.
                        returnValue = true;
                    }
                }
            }

            return Task.FromResult(returnValue);
        }
    }
}

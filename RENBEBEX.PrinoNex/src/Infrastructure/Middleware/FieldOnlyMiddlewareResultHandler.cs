/*
 * Sends users who are limited to the field inspection feature to the field app. For an
 * authenticated user it loads the feature access and redirects to /field/index.html when field
 * inspection is the only accessible feature and the user has no admin role. It passes every other
 * request on, including when any of the three services cannot be obtained.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Security;

using Microsoft.AspNetCore.Http;

using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware;

public class FieldOnlyMiddlewareResultHandler
{
    private readonly RequestDelegate _next;

    public FieldOnlyMiddlewareResultHandler(RequestDelegate next)
    {
        _next = next;
    }

    public async Task Invoke(HttpContext context)
    {
        var redirectToField = false;

        if (context.User.Identity is not null)
        {
            if (context.User.Identity.IsAuthenticated)
            {
                var featureCheckManager = context.RequestServices.GetService<IFeatureCheckManager>();
                var userPrincipalityFactory = context.RequestServices.GetService<IUserPrincipalityFactory>();
                // The role checker comes from ServiceLocator, not from the request's service
                // provider like the other two services.
                var roleChecker = ServiceLocator.Current.Create<RENBEBEX.BOL.Interfaces.Services.Security.IRoleChecker>();

                if (featureCheckManager is not null && userPrincipalityFactory is not null && roleChecker is not null)
                {
                    var principalities = userPrincipalityFactory.GetPrincipalities();
                    var userFeatureAccess = await featureCheckManager.GetUserFeatureAccessAsync(principalities).ConfigureAwait(false);

                    // The passthrough flag from the principalities is passed into CanOnlyAccess.
                    // An admin is never redirected, even with field-only access.
                    if (userFeatureAccess.CanOnlyAccess(FeatureCode.FieldInspection, principalities.FromPassthrough()) && roleChecker.HasAdmin(principalities) is false)
                    {
                        redirectToField = true;
                    }
                }
            }
        }

        // The redirect ends the pipeline, so later middleware does not run for field-only users.
        if (redirectToField)
        {
            context.Response.Redirect("/field/index.html");
        }
        else
        {
            await _next.Invoke(context).ConfigureAwait(false);
        }
    }
}

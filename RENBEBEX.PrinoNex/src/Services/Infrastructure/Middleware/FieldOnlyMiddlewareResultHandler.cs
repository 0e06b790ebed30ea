/*
 * Middleware that sends authenticated non-admin users whose feature access is limited to the Field
 * feature to /field/index.html instead of the rest of the pipeline. The feature manager and
 * principalities factory come from request services, while the role checker comes from
 * ServiceLocator. If any of the three is missing, the request continues.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware;

public class FieldOnlyMiddlewareResultHandler
{
    private readonly RequestDelegate _next;

    public FieldOnlyMiddlewareResultHandler(RequestDelegate next)
    {
        _next = next;
    }

    public async Task Invoke(HttpContext context)
    {
        bool redirectToField = false;
        if (context.User.Identity != null && context.User.Identity.IsAuthenticated)
        {
            IFeatureCheckManager featureCheckManager = context.RequestServices.GetService<IFeatureCheckManager>();
            IUserPrincipalityFactory userPrincipalityFactory = context.RequestServices.GetService<IUserPrincipalityFactory>();
            IRoleChecker roleChecker = ServiceLocator.Current.Create<IRoleChecker>();
               
            if (featureCheckManager != null && userPrincipalityFactory != null && roleChecker != null)
            {
                var userPrincipalities = userPrincipalityFactory.GetPrincipalities();
                // Feature access is fetched on every authenticated request that reaches this
                // middleware.
                var userFeatureAccess = await featureCheckManager.GetUserFeatureAccessAsync(userPrincipalities).ConfigureAwait(false);
                
                // The passthrough flag is passed to CanOnlyAccess, and having admin lifts the
                // restriction.
                if (userFeatureAccess.CanOnlyAccess(FeatureCode.Field, userPrincipalities.FromPassthrough()) 
                    && !roleChecker.HasAdmin(userPrincipalities))
                {
                    redirectToField = true;
                }
            }
        }

        if (redirectToField)
        {
            // The redirect replaces the call to _next.
            context.Response.Redirect("/field/index.html");
        }
        else
        {
            await _next.Invoke(context).ConfigureAwait(false);    
        }
    }
}

/*
 * Decides an ObjectPolicy requirement for a signed-in user. It reads the object id from the route
 * or the query, then asks one of two services, chosen by which object type the policy carries.
 * Success needs the user's principalities, a numeric id and a positive answer from that service.
 * Every other case fails, including a missing service or a policy with neither type set.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;

namespace RENBEBEX.PrinoNex.Infrastructure.AuthorizationPolicies
{
    /// <summary>
    /// ObjectAuthorize: the user must have permission on the object whose id is in the route value
    /// RouteParameterName. A missing or non-numeric id fails. The failure message is the policy as
    /// JSON, which ForbiddenAuthorizationMiddlewareResultHandler reads for its redirect.
    /// </summary>
    public class ObjectPolicyHandler : AuthorizationHandler<ObjectPolicy>
    {
        protected override async Task HandleRequirementAsync(AuthorizationHandlerContext context, ObjectPolicy requirement)
        {
            if (!(context.User.Identity?.IsAuthenticated ?? false))
            {
                // Left undecided for anonymous users, as the other policy handlers do.
                return;
            }

            HttpContext httpContext = PolicyHandlerContext.GetHttpContext(context);
            UserPrincipalities userPrincipalities = PolicyHandlerContext.GetPrincipalities(httpContext);
            IObjectAccessRepository objectAccessRepository = httpContext?.RequestServices.GetService<IObjectAccessRepository>();
            IObjectPermissionsAccessManager objectPermissionsAccessManager = httpContext?.RequestServices.GetService<IObjectPermissionsAccessManager>();
            // Null when the value is absent or is not an int, e.g. "abc"; that case fails below.
            int? objectId = PolicyHandlerContext.GetIntValue(httpContext, requirement.RouteParameterName);

            // Starts false, so any missing piece (principalities, id or service) ends in Fail.
            bool hasAccess = false;
            if (userPrincipalities != null && objectId.HasValue)
            {
                // ObjectType is checked first. When both types are set, GatewayObjectType is never
                // consulted.
                if (requirement.ObjectType.HasValue && objectAccessRepository != null)
                {
                    hasAccess = await objectAccessRepository.CheckPermissionAsync(userPrincipalities, requirement.ObjectType.Value, objectId.Value).ConfigureAwait(false);
                }
                else if (requirement.GatewayObjectType.HasValue && objectPermissionsAccessManager != null)
                {
                    // Only the gateway path passes requirement.Mode, the permission level asked
                    // for.
                    hasAccess = await objectPermissionsAccessManager.CheckUserHasObjectPermissionAsync(requirement.GatewayObjectType.Value, objectId.Value, userPrincipalities, requirement.Mode).ConfigureAwait(false);
                }
            }

            if (hasAccess)
            {
                context.Succeed(requirement);
            }
            else
            {
                // The reason carries requirement.ToString(), which holds the redirect settings
                // used after a refusal.
                context.Fail(new AuthorizationFailureReason(this, requirement.ToString()));
            }
        }
    }
}

using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;

namespace RENBEBEX.PrinoNex.Infrastructure.AuthorizationPolicies
{
    /// <summary>
    /// RoleAuthorize: the user must hold the role at the route's databaseId (Admin is global; without
    /// a databaseId the global role counts). Unauthenticated users get neither success nor failure,
    /// so the policy's authenticated-user requirement challenges them.
    /// </summary>
    public class RolePolicyHandler : AuthorizationHandler<RolePolicy>
    {
        protected override async Task HandleRequirementAsync(AuthorizationHandlerContext context, RolePolicy requirement)
        {
            if (!(context.User.Identity?.IsAuthenticated ?? false))
            {
                return;
            }

            HttpContext httpContext = PolicyHandlerContext.GetHttpContext(context);
            UserPrincipalities userPrincipalities = PolicyHandlerContext.GetPrincipalities(httpContext);
            IRoleChecker roleChecker = httpContext?.RequestServices.GetService<IRoleChecker>();

            if (userPrincipalities != null && roleChecker != null
                && await HasRoleAsync(roleChecker, userPrincipalities, requirement.Role, PolicyHandlerContext.GetIntValue(httpContext, "databaseId")).ConfigureAwait(false))
            {
                context.Succeed(requirement);
            }
            else
            {
                context.Fail(new AuthorizationFailureReason(this, requirement.ToString()));
            }
        }

        private static async Task<bool> HasRoleAsync(IRoleChecker roleChecker, UserPrincipalities userPrincipalities, Role role, int? databaseId)
        {
            switch (role)
            {
                case Role.Admin:
                    return roleChecker.HasAdmin(userPrincipalities);
                case Role.Manager:
                    return roleChecker.HasManager(userPrincipalities, databaseId);
                case Role.Supervisor:
                    return roleChecker.HasSupervisor(userPrincipalities, databaseId);
                case Role.StandardUser:
                    return roleChecker.HasStandardUser(userPrincipalities, databaseId);
                case Role.ReadOnlyUser:
                    return roleChecker.HasStandardUser(userPrincipalities, databaseId) || roleChecker.IsReadOnly(userPrincipalities, databaseId);
                default:
                    // Any other value is checked by its name, which no stored role has unless defined.
                    return await roleChecker.CheckAsync(userPrincipalities, role.ToString()).ConfigureAwait(false);
            }
        }
    }
}

using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using System;
using System.Threading.Tasks;
using static RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories.Security
{
    public class RolePermissionRepository : BaseRepository, IRolePermissionRepository
    {
        public RolePermissionRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
        {
        }

        public Task<int> GetPermissionLevelAsync(Guid roleId)
        {
            return Async(() =>
            {
                var rolePermission = Context.GetRolePermissionByRole(roleId);

                // A role with no permission row gets level 0.
                return rolePermission?.PermissionLevel ?? 0;
            });
        }
    }
}

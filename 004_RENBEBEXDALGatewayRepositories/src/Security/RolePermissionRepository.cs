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
                // The current gateway model holds the permission level on the role row itself.
                var rolePermission = Context.Roles.FirstOrDefault(x => x.Id == roleId);

                // A role with no permission row gets level 0.
                return (int?)rolePermission?.yPermissionLevel ?? 0;
            });
        }
    }
}

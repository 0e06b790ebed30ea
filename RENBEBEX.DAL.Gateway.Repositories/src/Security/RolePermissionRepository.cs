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
                var role = Context.Roles.FirstOrDefault(x => x.Id == roleId);

                // A role that is not found gets level 0.
                return (int?)role?.yPermissionLevel ?? 0;
            });
        }
    }
}

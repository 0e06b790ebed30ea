/*
 * Lists the members of a role as GatewayUser objects, ordered by name, through a LINQ query over
 * aspnet_Roles.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Security
{
    public class UserRepository : BaseRepository, IUserRepository
    {
        public UserRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
        {
        }

        public Task<IEnumerable<GatewayUser>> GetUsersInRoleAsync(Guid roleId)
        {
            return AsyncHelper.Async(() =>
            {
                // Keeps only users with a membership row, and excludes the lowered name
                // "_superuser". IsActive is always set to false, and Comment and Email come from
                // the membership row.
                var targets = Context.aspnet_Roles.Where(x => x.RoleId == roleId).SelectMany(x => x.aspnet_Users).Where(x => x.aspnet_Membership != null && x.LoweredUserName != "_superuser").Select(x => new GatewayUser
                {
                    Id = x.UserId,
                    Name = x.UserName,
                    LastActivityDate = x.LastActivityDate,
                    Comment = x.aspnet_Membership.Comment,
                    Email = x.aspnet_Membership.Email,
                    IsActive = false
                }).OrderBy(x => x.Name);

                // AsEnumerable does not run the query. It runs when the caller enumerates the
                // result after the task completes, so the context must still be alive then.
                return targets.AsEnumerable();
            });
        }
    }
}

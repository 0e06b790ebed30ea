/*
 * Changes a username through a stored procedure and deletes a user's membership row.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories
{
    public class MembershipRepository : BaseRepository, IMembershipRepository
    {
        public MembershipRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
        {

        }

        public void ChangeUsername(string oldUsername, string newUsername)
        {
            // The first argument passed to the stored procedure is a fixed string.
            Context.usp_User_UpdateUsername("mp5.web", oldUsername, newUsername);
        }

        public async Task DeleteUserAsync(Guid userid)
        {
            // SingleAsync throws when the user has no membership row or more than one. Only the
            // membership row is removed.
            var userMembership = await Context.aspnet_Membership.SingleAsync(x => x.UserId == userid).ConfigureAwait(false);
            Context.aspnet_Membership.Remove(userMembership);
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }
    }
}

/*
 * Manages which databases are directly assigned to a user. It lists assigned and free databases,
 * adds or removes one assignment through stored procedures, and removes every assignment at once.
 * Procedure calls run inside AsyncHelper.Async. The bulk removal instead loads the user's access
 * rows and deletes them through Entity Framework change tracking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.DAL.Gateway.Entities;
using Microsoft.EntityFrameworkCore;

using static RENBEBEX.DAL.AsyncHelper;
namespace RENBEBEX.DAL.Gateway.Repositories
{
    public class UserDatabaseRepository : BaseRepository, IUserDatabaseRepository
    {
        public UserDatabaseRepository(Lazy<GatewayContext> context) : base(context)
        {
        }

        /// <summary>
        /// DatabaseID is read with .Value, so a row whose id is null throws
        /// InvalidOperationException.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetDatabasesDirectlyAssignedToUserAsync(Guid userId) => Async(
            () => Context.sproc_WEB_User_ListDatabase(userId)
                .Select(x => new KeyValuePair<int, string>(x.DatabaseID.Value, x.DatabaseName)));

        public Task<IEnumerable<KeyValuePair<int, string>>> GetDatabasesNotDirectlyAssignedToUserAsync(Guid userId) => Async(
            () => Context.sproc_WEB_User_ListFreeDatabase(userId)
                .Select(x => new KeyValuePair<int, string>(x.ID, x.DatabaseName)));

        public Task AssignDatabaseToUserAsync(Guid userId, int databaseId) =>
            Async(() => { Context.sproc_WEB_User_AllocateDatabase(userId, databaseId); });

        public Task UnassignDatabaseFromUserAsync(Guid userId, int databaseId) =>
            Async(() => { Context.sproc_WEB_User_RemoveDatabase(userId, databaseId); });

        public async Task UnassignAllAsync(Guid userId)
        {
            // The rows are loaded first because RemoveRange only marks tracked entities for
            // deletion. Nothing is deleted until SaveChangesAsync runs, and a user with no rows
            // produces no changes.
            var entries = await Context.tblUserDatabaseAccesses.Where(x => x.UserID == userId).ToListAsync().ConfigureAwait(false);

            Context.tblUserDatabaseAccesses.RemoveRange(entries);
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }
    }
}

/*
 * Maintains the link rows between user groups and databases. Reading goes through a GatewayContext
 * call wrapped in AsyncHelper.Async, while adding and removing work directly on the
 * tblUserGroupDatabases set and await SaveChangesAsync.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;
using RENBEBEX.DAL.Gateway.Entities.UserGroups;
using RENBEBEX.DAL.Gateway.Results.Objects;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway.Repositories.UserGroups
{
    public class UserGroupDatabaseRepository : BaseRepository, IUserGroupDatabaseRepository
    {
        public UserGroupDatabaseRepository(System.Lazy<GatewayContext> lazyContext) : base(lazyContext) { }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetForAsync(int userGroupId)
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetDatabasesForUserGroup(userGroupId);
                // Each result becomes an Id and Name pair; the projection is deferred until the
                // caller enumerates.
                return results.Select(x => new KeyValuePair<int, string>(x.Id, x.Name));
            });
        }

        public async Task AddAsync(int userGroupId, int databaseId)
        {
            var userGroup = new tblUserGroupDatabase
            {
                lUserGroupId = userGroupId,
                lDatabaseId = databaseId
            };

            Context.tblUserGroupDatabases.Add(userGroup);
            // Add only queues the row; it reaches the database when SaveChangesAsync completes.
            await Context.SaveChangesAsync().ConfigureAwait(false);
        }

        public async Task RemoveAsync(int userGroupId, int databaseId)
        {
            var userGroup = await Context.tblUserGroupDatabases
                .FirstOrDefaultAsync(x => x.lUserGroupId == userGroupId && x.lDatabaseId == databaseId)
                .ConfigureAwait(false);

            // A pair with no link row is ignored and no save happens.
            if (userGroup != null)
            {
                Context.tblUserGroupDatabases.Remove(userGroup);
                await Context.SaveChangesAsync().ConfigureAwait(false);
            }
        }

        public async Task RemoveAllAsync(int groupId)
        {
            // This is still an unexecuted query: Any runs it once to check for rows, and
            // RemoveRange runs it again to load the rows to delete, while a group with no links
            // skips the save.
            var databases = Context.tblUserGroupDatabases
                .Where(u => u.lUserGroupId == groupId);

            if (databases.Any())
            {
                Context.tblUserGroupDatabases.RemoveRange(databases);
                await Context.SaveChangesAsync().ConfigureAwait(false);
            }
        }
    }
}

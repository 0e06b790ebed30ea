/*
 * Lists, assigns and unassigns databases for a role through stored procedures on the gateway
 * context, and looks up a role's id by name. Each call runs its synchronous context work inside
 * AsyncHelper.Async, and list results are shaped into id and name pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.DAL.Gateway.Entities;

using static RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories
{
    public class RoleRepository : BaseRepository, IRoleRepository
    {
        public RoleRepository(Lazy<GatewayContext> context) : base(context)
        {
        }

        /// <summary>
        /// The assigned rows carry a nullable ID, and .Value throws InvalidOperationException for a
        /// row whose ID is null.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetDatabasesAssignedToRoleAsync(Guid roleId) => Async(
            () => Context.usp_Role_GetAssignedDatabases(roleId)
                .Select(x => new KeyValuePair<int, string>(x.ID.Value, x.DatabaseName)).AsEnumerable());

        public Task<IEnumerable<KeyValuePair<int, string>>> GetDatabasesUnassignedToRoleAsync(Guid roleId) => Async(
            () => Context.usp_Role_GetUnassignedDatabases(roleId)
                .Select(x => new KeyValuePair<int, string>(x.DatabaseID, x.DatabaseName)).AsEnumerable());

        public Task UnassignDatabaseFromRoleAsync(Guid roleId, int databaseId) =>
            Async(() => { Context.usp_Role_UnassignDatabase(roleId, databaseId); });

        public Task AssignDatabaseToRoleAsync(Guid roleId, int databaseId) =>
            Async(() => { Context.usp_Role_AssignDatabase(roleId, databaseId); });

        /// <summary>
        /// If no role has that name, FirstOrDefault returns null and reading RoleId throws
        /// NullReferenceException.
        /// </summary>
        public Task<int> GetIdAsync(string roleName) => Async(() => Context.RolesForWeb.FirstOrDefault(x => x.Name == roleName)
            .RoleId);
    }
}

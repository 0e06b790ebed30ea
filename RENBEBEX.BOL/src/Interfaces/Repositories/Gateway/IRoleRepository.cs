/*
 * Declares role-to-database assignment keyed by role Guid. It lists assigned and unassigned
 * databases as int/string pairs, assigns or unassigns one database, and resolves a role name to an
 * int.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway
{
    public interface IRoleRepository
    {
        Task<IEnumerable<KeyValuePair<int, string>>> GetDatabasesAssignedToRoleAsync(Guid roleId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetDatabasesUnassignedToRoleAsync(Guid roleId);

        Task UnassignDatabaseFromRoleAsync(Guid roleId, int databaseId);

        Task AssignDatabaseToRoleAsync(Guid roleId, int databaseId);

        Task<int> GetIdAsync(string roleName);
    }
}

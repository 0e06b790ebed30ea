using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Roles
{
    /// <summary>
    /// Defines the behaviour of a repository for working with user roles in a Gateway database
    /// </summary>
    public interface IRoleRepository
    {
        /// <summary>
        /// The assigned and unassigned lists together cover every database for the role.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>?> GetDatabasesAssignedToRoleAsync(Guid roleId);
        Task<IEnumerable<KeyValuePair<int, string>>?> GetDatabasesUnassignedToRoleAsync(Guid roleId);
        Task UnassignDatabaseFromRoleAsync(Guid roleId, int databaseId);
        Task AssignDatabaseToRoleAsync(Guid roleId, int databaseId);
        /// <summary>
        /// Links the user to a role found by name, not by id.
        /// </summary>
        Task LinkToUserAsync(Guid userId, string roleName, UserPrincipalities userPrincipalities);
        /// <summary>
        /// Takes no role, so every role link for the user is removed.
        /// </summary>
        Task UnlinkUserAsync(Guid userId, UserPrincipalities userPrincipalities);
    }
}

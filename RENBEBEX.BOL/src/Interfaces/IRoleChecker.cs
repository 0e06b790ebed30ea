/*
 * Answers role questions about a user. Synchronous checks use UserPrincipalities to test for
 * admin, manager, supervisor, standard or read-only access. Async calls look up a gateway user's
 * role in one database or globally, or check a role by name.
 */
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IRoleChecker
    {
        bool HasAdmin(UserPrincipalities userPrincipalities);
        /// <summary>
        /// The dbId parameter is nullable, so a caller may pass no database.
        /// </summary>
        bool HasManager(UserPrincipalities userPrincipalities, int? dbId);
        bool HasSupervisor(UserPrincipalities userPrincipalities, int? dbId);
        bool HasStandardUser(UserPrincipalities userPrincipalities, int? dbId);
        bool IsReadOnly(UserPrincipalities userPrincipalities, int? dbId);

        Task<UserRole> GetRoleAtAsync(int databaseId, GatewayUser user);

        Task<UserRole> GetGlobalRoleAsync(GatewayUser user);

        Task<bool> CheckAsync(UserPrincipalities userPrincipalities, string roleName);
    }
}

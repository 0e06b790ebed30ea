/*
 * Declares role checks on a user's principalities. Admin is checked without a database; manager,
 * supervisor, standard user and read-only are each checked against an optional database id. Async
 * methods return a gateway user's nullable role at one database or globally, and check a named
 * role for nullable principalities.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Services.Security;

public interface IRoleChecker
{
    bool HasAdmin(UserPrincipalities userPrincipalities);

    bool HasManager(UserPrincipalities userPrincipalities, int? dbId);

    bool HasSupervisor(UserPrincipalities userPrincipalities, int? dbId);

    bool HasStandardUser(UserPrincipalities userPrincipalities, int? dbId);

    bool IsReadOnly(UserPrincipalities userPrincipalities, int? dbId);

    Task<UserRole?> GetRoleAtAsync(int databaseId, GatewayUser user);
    Task<UserRole?> GetGlobalRoleAsync(GatewayUser user);

    Task<bool> CheckAsync(UserPrincipalities? userPrincipalities, string roleName);
}

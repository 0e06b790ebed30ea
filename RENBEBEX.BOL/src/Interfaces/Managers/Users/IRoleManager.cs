/*
 * Declares role reads by name or Guid, the roles of one user, and the users in a role by either
 * key. Adding a user to a role and removing a user from a role each take the acting
 * UserPrincipalities. GetAll is the only synchronous member, RemoveUserFromRoleAsync takes no role
 * name, and GetTransferUsersAsync returns Guid-string pairs for one user.
 */
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Users
{
    public interface IRoleManager
    {
        Task AddUserToRoleAsync(Guid userId, string roleName, UserPrincipalities userPrincipalities);
        IEnumerable<Role> GetAll();

        Task<Role> GetAsync(string roleName);

        Task<Role> GetAsync(Guid id);

        Task<IEnumerable<Role>> GetForUserAsync(Guid userId);

        Task<IEnumerable<GatewayUser>> GetUsersInRoleAsync(string roleName);

        Task<IEnumerable<GatewayUser>> GetUsersInRoleAsync(Guid roleId);

        Task RemoveUserFromRoleAsync(Guid userId, UserPrincipalities userPrincipalities);
        
        Task<IEnumerable<KeyValuePair<Guid, string>>> GetTransferUsersAsync(Guid userId);
    }
}

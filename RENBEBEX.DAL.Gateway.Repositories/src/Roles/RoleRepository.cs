/*
 * Manages which databases a role can reach and which users a role is linked to, through routines
 * on the lazily supplied gateway context. Each method hands a synchronous context call to
 * AsyncHelper.Async and returns the resulting task. The two lookups turn result rows into
 * id-and-name pairs. The assign, unassign, link and unlink calls pass the caller's principal
 * details through GetUpdateParameters.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Roles;

namespace RENBEBEX.DAL.Gateway.Repositories.Roles;

public class RoleRepository : BaseRepository, IRoleRepository
{
    #region Methods

    public RoleRepository(Lazy<GatewayContext> context) : base(context)
    {
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> GetDatabasesAssignedToRoleAsync(Guid roleId)
    {
        return AsyncHelper.Async(() => Context.GetDatabasesForRole(roleId).Select(x => new KeyValuePair<int, string>(x.Id, x.Name)).AsEnumerable());
    }
    
    public Task<IEnumerable<KeyValuePair<int, string>>> GetDatabasesUnassignedToRoleAsync(Guid roleId)
    {
        return AsyncHelper.Async(() => Context.GetUnselectedDatabasesForRole(roleId).Select(x => new KeyValuePair<int, string>(x.Id, x.Name)).AsEnumerable());
    }

    public Task UnassignDatabaseFromRoleAsync(Guid roleId, int databaseId)
    {
        return AsyncHelper.Async(() => { Context.RemoveRoleDatabase(roleId, databaseId); });
    }

    public Task AssignDatabaseToRoleAsync(Guid roleId, int databaseId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.AddRoleDatabase(roleId, databaseId);
        });
    }

    /// <summary>
    /// The role is chosen here by its name, while unlinking below takes only the user id and no
    /// role.
    /// </summary>
    public Task LinkToUserAsync(Guid userId, string roleName, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.LinkRoleToUser(userId, roleName, userPrincipalities.GetUpdateParameters());
        });
    }

    public Task UnlinkUserAsync(Guid userId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.UnlinkRoleFromUser(userId, userPrincipalities.GetUpdateParameters());
        });
    }

    #endregion
}

using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Enums.Upgrades;
using RENBEBEX.BOL.Domain.UserGroups;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Upgrades;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;

namespace RENBEBEX.PrinoNex.Managers.Security;

/// <summary>
/// Manages cleanup of orphaned object access permission records referencing deleted users or groups.
/// </summary>
public class ObjectAccessUsersAndGroupsCleanupManager : IObjectAccessUsersAndGroupsCleanupManager
{
    /// <summary>
    /// The gateway flag repository.
    /// </summary>
    private readonly IGatewayFlagRepository _gatewayFlagRepository;
    /// <summary>
    /// The data database repository.
    /// </summary>
    private readonly IDataDatabaseRepository _dataDatabaseRepository;
    /// <summary>
    /// The object access activation repository factory.
    /// </summary>
    private readonly Func<int, IObjectAccessActivationRepository> _objectAccessActivationRepositoryFactory;
    /// <summary>
    /// The object access repository factory.
    /// </summary>
    private readonly Func<int, IObjectAccessRepository> _objectAccessRepositoryFactory;
    /// <summary>
    /// The user group manager.
    /// </summary>
    private readonly IUserGroupManager _userGroupManager;
    /// <summary>
    /// The user manager.
    /// </summary>
    private readonly IUserManager _userManager;
    /// <summary>
    /// The user principality factory.
    /// </summary>
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;

    /// <summary>
    /// Initializes a new instance of the <see cref="ObjectAccessUsersAndGroupsCleanupManager"/> class.
    /// </summary>
    public ObjectAccessUsersAndGroupsCleanupManager(
        IGatewayFlagRepository gatewayFlagRepository,
        IDataDatabaseRepository dataDatabaseRepository,
        Func<int, IObjectAccessActivationRepository> objectAccessActivationRepositoryFactory,
        Func<int, IObjectAccessRepository> objectAccessRepositoryFactory,
        IUserGroupManager userGroupManager,
        IUserManager userManager,
        IUserPrincipalityFactory userPrincipalityFactory)
    {
        _gatewayFlagRepository = gatewayFlagRepository;
        _dataDatabaseRepository = dataDatabaseRepository;
        _objectAccessActivationRepositoryFactory = objectAccessActivationRepositoryFactory;
        _objectAccessRepositoryFactory = objectAccessRepositoryFactory;
        _userGroupManager = userGroupManager;
        _userManager = userManager;
        _userPrincipalityFactory = userPrincipalityFactory;
    }

    /// <summary>
    /// Removes orphaned permission records for users and groups that no longer exist.
    /// </summary>
    public async Task CleanupPermissionsAsync()
    {
        // The flag is set only after every database is cleaned, so an exception causes a full
        // rerun later; rerunning is harmless because deletions only target IDs already missing.
        if (!_gatewayFlagRepository.FlagExists(GatewayFlag.ObjectAccessPermissionsCleanup1))
        {
            await CleanupAsync().ConfigureAwait(false);

            _gatewayFlagRepository.Add(GatewayFlag.ObjectAccessPermissionsCleanup1, 0);
        }
    }

    /// <summary>
    /// Iterates databases and cleans up orphaned records in each.
    /// </summary>
    private async Task CleanupAsync()
    {
        // Users and groups are read once and shared across databases, so identities created or
        // removed during the run are judged by this snapshot.
        var currentGroups = await _userGroupManager.GetAllAsync().ConfigureAwait(false);
        var currentUsers = await _userManager.GetUsersAsync().ConfigureAwait(false);
        var databases = await _dataDatabaseRepository.GetAllAsync().ConfigureAwait(false);

        foreach (var database in databases)
        {
            await CleanupAccessRecordsAsync(database.Id, currentUsers, currentGroups).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Finds and deletes permission records referencing user groups or users that no longer exist.
    /// </summary>
    private async Task CleanupAccessRecordsAsync(int databaseId, IEnumerable<GatewayUser> currentUsers, IEnumerable<UserGroup> currentGroups)
    {
        var systemUser = _userPrincipalityFactory.GetPrincipalities("MonitorPro");
        var objectAccessRepository = _objectAccessRepositoryFactory(databaseId);

        var groupIds = await objectAccessRepository.GetPrincipalityObjectIdsAsync(Principality.UserGroup).ConfigureAwait(false);
        // Any group ID with no current group of the same Guid is treated as deleted; an empty
        // group list therefore removes every group permission record.
        var deletedGroupIds = groupIds.Where(id => !currentGroups.Any(g => g.Guid == id)).ToList();

        foreach (var id in deletedGroupIds)
        {
            // IDs are uppercased to match the stored form used when the records were written.
            await objectAccessRepository.DeleteAsync(Principality.UserGroup, id.ToString().ToUpperInvariant(), systemUser).ConfigureAwait(false);
        }

        var userIds = await objectAccessRepository.GetPrincipalityObjectIdsAsync(Principality.User).ConfigureAwait(false);
        // Same rule for users: records whose ID matches no current user are deleted, and an empty
        // user list removes all user permission records in this database.
        var deletedUserIds = userIds.Where(id => !currentUsers.Any(u => u.Id == id)).ToList();

        foreach (var id in deletedUserIds)
        {
            await objectAccessRepository.DeleteAsync(Principality.User, id.ToString().ToUpperInvariant(), systemUser).ConfigureAwait(false);
        }
    }
}

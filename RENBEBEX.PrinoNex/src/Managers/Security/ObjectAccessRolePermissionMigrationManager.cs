using System.Globalization;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Enums.Upgrades;
using RENBEBEX.BOL.Domain.Security;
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
/// Manages the migration of object permissions from role-based to group-based access.
/// </summary>
public class ObjectAccessRolePermissionMigrationManager : IObjectAccessRolePermissionMigrationManager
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
    /// The role manager.
    /// </summary>
    private readonly IRoleManager _roleManager;
    /// <summary>
    /// The user group manager.
    /// </summary>
    private readonly IUserGroupManager _userGroupManager;
    /// <summary>
    /// The user principality factory.
    /// </summary>
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;

    /// <summary>
    /// Initializes a new instance of the <see cref="ObjectAccessRolePermissionMigrationManager"/> class.
    /// </summary>
    public ObjectAccessRolePermissionMigrationManager(
        IGatewayFlagRepository gatewayFlagRepository,
        IDataDatabaseRepository dataDatabaseRepository,
        Func<int, IObjectAccessActivationRepository> objectAccessActivationRepositoryFactory,
        Func<int, IObjectAccessRepository> objectAccessRepositoryFactory,
        IRoleManager roleManager,
        IUserGroupManager userGroupManager,
        IUserPrincipalityFactory userPrincipalityFactory)
    {
        _gatewayFlagRepository = gatewayFlagRepository;
        _dataDatabaseRepository = dataDatabaseRepository;
        _objectAccessActivationRepositoryFactory = objectAccessActivationRepositoryFactory;
        _objectAccessRepositoryFactory = objectAccessRepositoryFactory;
        _roleManager = roleManager;
        _userGroupManager = userGroupManager;
        _userPrincipalityFactory = userPrincipalityFactory;
    }

    /// <summary>
    /// Migrates all role-based object permissions to group-based.
    /// </summary>
    public async Task MigratePermissionsAsync()
    {
        // The flag is added only after the whole migration finishes, so a failure part way leaves
        // it unset and the next run starts again across every database, creating further groups
        // for roles not yet deleted.
        if (!_gatewayFlagRepository.FlagExists(GatewayFlag.ObjectAccessUserMigration1))
        {
            await MigrateAsync().ConfigureAwait(false);

            _gatewayFlagRepository.Add(GatewayFlag.ObjectAccessUserMigration1, 0);
        }
    }

    /// <summary>
    /// Iterates databases, migrating permissions for all database-enabled roles.
    /// </summary>
    private async Task MigrateAsync()
    {
        var databases = await _dataDatabaseRepository.GetAllAsync().ConfigureAwait(false);

        foreach (var database in databases)
        {
            await MigrateDatabaseAsync(database.Id, database.Name).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Migrates all role-based permissions for each non-Admin role that has them in a database.
    /// For each role, finds its users and creates one group per role per database.
    /// </summary>
    public async Task MigrateDatabaseAsync(int databaseId, string databaseName)
    {
        var activationRepository = _objectAccessActivationRepositoryFactory(databaseId);
        // All writes below are attributed to this fixed system principality.
        var systemUser = _userPrincipalityFactory.GetPrincipalities("MonitorPro");

        // Roles named Admin in any casing are never migrated.
        var nonAdminRoles = _roleManager.GetAll().Where(x => x.Name.ToUpperInvariant() != "ADMIN");

        foreach (var role in nonAdminRoles)
        {
            // Roles without activated object types in this database are skipped, so no empty group
            // is created for them.
            var databaseEnabledTypes = await activationRepository.GetActivatedObjectTypesAsync(Principality.Role, role.DataId.ToString(CultureInfo.InvariantCulture)).ConfigureAwait(false);

            if (!databaseEnabledTypes.Any())
            {
                continue;
            }

            // One group per role per database, named from both, e.g. role Viewer in database
            // Plant1 becomes Migrated_Viewer_Plant1; running again for the same pair would try to
            // add another group with that name.
            var permissionRepository = _objectAccessRepositoryFactory(databaseId);
            var permissions = await permissionRepository.GetSelectedObjectsAsync(Principality.Role, role.DataId.ToString(CultureInfo.InvariantCulture)).ConfigureAwait(false);

            var roleUsers = await _roleManager.GetUsersInRoleAsync(role.Name).ConfigureAwait(false);

            var newGroupId = await _userGroupManager.AddAsync(new UserGroup
            {
                Name = $"Migrated_{role.Name}_{databaseName}",
                Databases = [new KeyValuePair<int, string>(databaseId, databaseName)],
                Roles = [role],
                Users = roleUsers.Select(u => new KeyValuePair<Guid, string>(u.Id, u.Username))
            }, systemUser).ConfigureAwait(false);

            // The group is reloaded to obtain its Guid, which is the key used for group
            // principality records, uppercased to match stored IDs.
            var group = await _userGroupManager.GetAsync(newGroupId).ConfigureAwait(false);

            foreach (var (objectType, activeIds) in permissions)
            {
                // Each object type is activated for the group before its selected objects are
                // saved, mirroring the role's setup.
                await activationRepository.ActivateObjectTypeAsync(Principality.UserGroup, group!.Guid.ToString().ToUpperInvariant(), objectType, systemUser).ConfigureAwait(false);
                await permissionRepository.SaveAsync(Principality.UserGroup, group.Guid.ToString().ToUpperInvariant(), objectType, activeIds, systemUser).ConfigureAwait(false);
            }

            // Role permissions are removed only after all group permissions for that role are
            // written; role activations are left in place.
            await permissionRepository.DeleteAsync(Principality.Role, role.DataId.ToString(CultureInfo.InvariantCulture), systemUser).ConfigureAwait(false);
        }
    }
}

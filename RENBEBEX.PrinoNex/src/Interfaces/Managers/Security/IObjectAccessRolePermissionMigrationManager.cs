namespace RENBEBEX.PrinoNex.Interfaces.Managers.Security;

/// <summary>
/// Moves role permissions into the object access model.
/// </summary>
public interface IObjectAccessRolePermissionMigrationManager
{
    /// <summary>Migrate role permissions for a single database.</summary>
    Task MigrateDatabaseAsync(int databaseId, string databaseName);

    /// <summary>Migrate role permissions across all databases.</summary>
    Task MigratePermissionsAsync();
}

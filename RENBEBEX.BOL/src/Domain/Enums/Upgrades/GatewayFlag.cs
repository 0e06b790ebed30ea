namespace RENBEBEX.BOL.Domain.Enums.Upgrades;

/// <summary>
/// Numbers start at 1 and are stored, so a new flag takes the next number, 9.
/// </summary>
public enum GatewayFlag
{
    DashboardUpgradeComplete = 1,
    WidgetUpgradeComplete = 2,
    ImportResxFileComplete = 3,
    DashboardDataCleanUpComplete = 4,
    PasswordUpgrade = 5,
    ObligationConditionUdfMigration = 6,
    RolePermissionMigrationComplete = 7,
    UserPermissionCleanupComplete = 8,
    // The names the web application's migration managers use for the same flags.
    ResetConditionUdfNamesCustomLanguages = ObligationConditionUdfMigration,
    ObjectAccessUserMigration1 = RolePermissionMigrationComplete,
    ObjectAccessPermissionsCleanup1 = UserPermissionCleanupComplete
}

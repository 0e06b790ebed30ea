using RENBEBEX.BOL.Services.Infrastructure;
using ElmahCore;
using RENBEBEX.PrinoNex.Managers.Security;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation.Migrations;
/// <summary>
/// Represents the object access role permission migration.
/// </summary>
public sealed class ObjectAccessRolePermissionMigration
{
	private ObjectAccessRolePermissionMigration()
	{
	}

	/// <summary>
	/// Runs the object access role permission migration.
	/// </summary>
	public static void Run()
	{
		// Any exception is reported through Elmah and swallowed; the caller continues whether or
		// not the permissions were migrated.
		try
		{
			ObjectAccessRolePermissionMigrationManager objectAccessRolePermissionMigrationManager =
				ServiceLocator.Current.Create<ObjectAccessRolePermissionMigrationManager>();

			// Blocks synchronously until the migration finishes.
			objectAccessRolePermissionMigrationManager.MigratePermissionsAsync().GetAwaiter().GetResult();
		}
		catch (Exception ex)
		{
			ElmahExtensions.RaiseError(ex);
		}
	}
}

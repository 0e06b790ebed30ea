using ElmahCore;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation.Migrations;
/// <summary>
/// This class is responsible for migrating all user related permissions
/// </summary>
public sealed class UserPermissionMigration
{
	private UserPermissionMigration()
	{
	}

	/// <summary>
	/// Runs user permission migration.
	/// </summary>
	public static void Run()
	{
		// Exceptions are logged via Elmah and suppressed, so the caller proceeds even if the
		// cleanup fails.
		try
		{
			IObjectAccessUsersAndGroupsCleanupManager objectAccessUsersAndGroupsCleanupManager =
				ServiceLocator.Current.Create<IObjectAccessUsersAndGroupsCleanupManager>();
			// Blocks on the async cleanup so it completes before Run returns.
			objectAccessUsersAndGroupsCleanupManager.CleanupPermissionsAsync().GetAwaiter().GetResult();
		}
		catch (Exception ex)
		{
			ElmahExtensions.RaiseError(ex);
		}
	}
}

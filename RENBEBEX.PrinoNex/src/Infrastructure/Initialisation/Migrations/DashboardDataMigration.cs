using RENBEBEX.BOL.Managers.Dashboards;
using RENBEBEX.BOL.Services.Infrastructure;
using ElmahCore;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation.Migrations;
/// <summary>
/// Represents the dashboard data migration.
/// </summary>
public sealed class DashboardDataMigration
{
	private DashboardDataMigration()
	{
	}

	/// <summary>
	/// Runs the dashboard data migration.
	/// </summary>
	public static void Run()
	{
		// Failures are logged through Elmah and swallowed, so a failed cleanup never stops the
		// caller.
		try
		{
			DashboardDeletedDataCleanUpManager dashboardDeletedDataCleanUpManager =
				ServiceLocator.Current.Create<DashboardDeletedDataCleanUpManager>();
			// Blocks on the async call because Run is synchronous.
			dashboardDeletedDataCleanUpManager.CleanUpDataAsync().GetAwaiter().GetResult();
		}
		catch (Exception ex)
		{
			ElmahExtensions.RaiseError(ex);
		}
	}
}

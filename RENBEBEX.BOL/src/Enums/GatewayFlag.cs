/*
 * Marks one-off gateway upgrade and migration steps, numbered from 1 to 6.
 */
namespace RENBEBEX.BOL.Enums
{
	public enum GatewayFlag
	{
		DashboardUpgradeComplete = 1,
		WidgetUpgradeComplete = 2,
		ImportResxFileComplete = 3,
		DashboardDataCleanUpComplete = 4,
		PasswordUpgrade = 5,
		ObligationConditionUdfMigration = 6
	}
}

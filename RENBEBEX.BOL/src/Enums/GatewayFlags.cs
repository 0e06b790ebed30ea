/*
 * Numbers flags 1 to 3 that mark the dashboard, widget and resource-file import steps as complete.
 */
namespace RENBEBEX.BOL.Enums {
    public enum GatewayFlags {
        DashboardUpgradeComplete = 1,
        WidgetUpgradeComplete = 2,
        ImportResxFileComplete = 3
    }
}

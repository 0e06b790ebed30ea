/*
 * Copies a widget onto another dashboard and, when asked, deletes the original, which turns the
 * copy into a move.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using IGatewayDashboardRepository = RENBEBEX.BOL.Interfaces.IGatewayDashboardRepository;
namespace RENBEBEX.BOL.Managers
{
    public class DashboardWidgetCopyManager : IDashboardWidgetCopyManager
    {
        private readonly IDashboardDeletionManager _dashboardDeletionManager;
        private readonly IGatewayDashboardRepository _gatewayDashboardRepository;

        public DashboardWidgetCopyManager(IDashboardDeletionManager dashboardDeletionManager, IGatewayDashboardRepository gatewayDashboardRepository)
        {
            _dashboardDeletionManager = dashboardDeletionManager;
            _gatewayDashboardRepository = gatewayDashboardRepository;
        }

        public void Copy(int sourceWidgetId, int destinationDashboardId, bool deleteSource)
        {
            // The copy happens first, so the source widget still exists when it is read. The
            // deletion afterwards goes through the deletion manager, so its data and report
            // cleanup rules apply to the source.
            _gatewayDashboardRepository.CopyWidget(sourceWidgetId, destinationDashboardId);

            if (deleteSource)
            {
                _dashboardDeletionManager.DeleteWidget(sourceWidgetId);
            }
        }
    }
}

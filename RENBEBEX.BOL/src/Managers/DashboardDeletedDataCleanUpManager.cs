/*
 * Removes stored data-widget records that are flagged deleted or that no dashboard widget
 * references, either across every database or for a single one. A gateway flag guards the full run
 * so that it completes only once. The single-database run has no guard. Both paths load the
 * dashboard widget list once and share the same per-database sweep.
 */
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Upgrades;
using System;
using System.Linq;
using System.Threading.Tasks;
using DashboardWidget = RENBEBEX.BOL.Domain.Dashboards.DashboardWidget;
namespace RENBEBEX.BOL.Managers
{
    public class DashboardDeletedDataCleanUpManager
    {
        private readonly IGatewayFlagRepository _gatewayFlagRepository;
        private readonly IDashboardWidgetRepository _dashboardWidgetRepository;
        private readonly Func<int, IDataWidgetRepository> _dataWidgetRepositoryFactory;
        private readonly IDataDatabaseRepository _databaseRepository;
        public DashboardDeletedDataCleanUpManager(IGatewayFlagRepository gatewayFlagRepository, IDashboardWidgetRepository dashboardWidgetRepository, Func<int, IDataWidgetRepository> dataWidgetRepositoryFactory, IDataDatabaseRepository databaseRepository)
        {
            _gatewayFlagRepository = gatewayFlagRepository;
            _dashboardWidgetRepository = dashboardWidgetRepository;
            _dataWidgetRepositoryFactory = dataWidgetRepositoryFactory;
            _databaseRepository = databaseRepository;
        }

        public async Task CleanUpDataAsync()
        {
            // The flag is added only after the sweep finishes, so if CleanUpAsync throws, the flag
            // stays unset and the whole sweep runs again on the next call.
            if (!_gatewayFlagRepository.FlagExists(GatewayFlag.DashboardDataCleanUpComplete))
            {
                await CleanUpAsync().ConfigureAwait(false);
                _gatewayFlagRepository.Add(GatewayFlag.DashboardDataCleanUpComplete, 0);
            }
        }

        public void CleanUpDatabase(int databaseId)
        {
            var widgetsInUse = _dashboardWidgetRepository.GetAll().ToList();
            CleanUpData(databaseId, widgetsInUse);
        }

        private async Task CleanUpAsync()
        {
            var widgetsInUse = _dashboardWidgetRepository.GetAll().ToList();

            foreach (var database in await _databaseRepository.GetAllAsync().ConfigureAwait(false))
            {
                CleanUpData(database.Id, widgetsInUse);
            }
        }

        /// <summary>
        /// widgetsInUse spans all databases and is matched on DataWidgetId alone. For example, a
        /// data widget with id 7 in any database survives if some dashboard widget anywhere has
        /// DataWidgetId 7.
        /// </summary>
        private void CleanUpData(int databaseId, System.Collections.Generic.List<DashboardWidget> widgetsInUse)
        {
            var repository = _dataWidgetRepositoryFactory.Invoke(databaseId);

            foreach (var widgetData in repository.GetAll())
            {
                // Rows flagged deleted are removed regardless of references. Other rows are
                // removed only when no dashboard widget points at them.
                if (widgetData.Deleted)
                {
                    repository.Delete(widgetData);
                }
                else if (!widgetsInUse.Any(x => x.DataWidgetId == widgetData.Id))
                {
                    repository.Delete(widgetData);
                }
            }
        }
    }
}

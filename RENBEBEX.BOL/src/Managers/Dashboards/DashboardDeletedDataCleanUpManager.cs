/*
 * Removes per-database data-widget records that are flagged deleted or that no dashboard widget
 * refers to any more. CleanUpDataAsync sweeps every database from the database repository, and
 * only while a gateway flag is absent. CleanUpDatabase sweeps a single database. Both paths load
 * the full list of dashboard widgets once and hand it to CleanUpData. CleanUpData gets a
 * repository for the database id from the factory and deletes records through it.
 */
using RENBEBEX.BOL.Domain.Enums.Upgrades;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Upgrades;

namespace RENBEBEX.BOL.Managers.Dashboards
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
            // The flag is added only after CleanUpAsync finishes. If the sweep throws, no flag is
            // written and the next call runs the whole sweep again.
            var exists = _gatewayFlagRepository.FlagExists(GatewayFlag.DashboardDataCleanUpComplete);
            if (!exists)
            {
                await CleanUpAsync().ConfigureAwait(false);
                _gatewayFlagRepository.Add(GatewayFlag.DashboardDataCleanUpComplete, 0);
            }
        }

        public void CleanUpDatabase(int databaseId)
        {
            // The in-use list is read fresh on each call, so it reflects widgets saved up to this
            // moment.
            var widgetsInUse = _dashboardWidgetRepository.GetAll().ToList();
            CleanUpData(databaseId, widgetsInUse);
        }

        private async Task CleanUpAsync()
        {
            // One widget list is shared by every database in the loop, because a dashboard widget
            // is matched only on its DataWidgetId.
            var widgetsInUse = _dashboardWidgetRepository.GetAll().ToList();
            var databases = await _databaseRepository.GetAllAsync().ConfigureAwait(false);
            foreach (var database in databases)
            {
                CleanUpData(database.Id, widgetsInUse);
            }
        }

        private void CleanUpData(int databaseId, List<Domain.Dashboards.DashboardWidget> widgetsInUse)
        {
            // Every read and delete for this database goes through the same repository instance
            // from the factory.
            var repository = _dataWidgetRepositoryFactory(databaseId);
            var dataWidgets = repository.GetAll();
            foreach (var widgetData in dataWidgets)
            {
                // A record flagged deleted is removed even if a dashboard widget still points at
                // it.
                if (widgetData.Deleted)
                {
                    repository.Delete(widgetData);
                    // The continue keeps a deleted record from reaching the second check and being
                    // deleted twice.
                    continue;
                }

                // This is a linear scan per record. For example, 100 records checked against 50
                // widgets make up to 5000 comparisons.
                if (!widgetsInUse.Any(x => x.DataWidgetId == widgetData.Id))
                {
                    repository.Delete(widgetData);
                }
            }
        }
    }
}

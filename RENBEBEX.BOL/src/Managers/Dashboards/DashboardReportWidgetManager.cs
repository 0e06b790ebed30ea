/*
 * Reads and saves report widgets on a dashboard. GetAsync builds the widget's data from its title
 * and stored report items. It then checks each item against the databases listed for the
 * requesting user. For a listed database it refreshes report availability and the latest file,
 * finds the dataset's selection name, and decides access. For any other database it blanks the
 * name and denies access. UpdateAsync saves the title, marks the widget as set up, and then
 * reconciles the stored report items with the given list by Id. Per-database collaborators come
 * from factories keyed by database id.
 */
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Dashboards.ReportWidget;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.BOL.Interfaces.Managers.Reporting;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using RENBEBEX.BOL.Interfaces.Services.Reporting;

namespace RENBEBEX.BOL.Managers.Dashboards
{
    public class DashboardReportWidgetManager : IDashboardReportWidgetManager
    {
        /// <summary>
        /// GetAsync reads report items through this field, while UpdateReportsAsync reads and
        /// writes them through _gatewayReportWidgetRepository.
        /// </summary>
        private readonly IReportWidgetItemRepository _gatewayRepository;
        private readonly IDashboardWidgetRepository _dashboardWidgetRepository;
        private readonly IReportManager _reportManager;
        private readonly IReportFileService _reportFileService;
        private readonly Func<int, ISelectionOutputFilterRepository> _funcSelectionOutputRepository;
        private readonly Func<int, ISelectionFolderManager> _funcSelectionFolderManager;
        private readonly IReportWidgetItemRepository _gatewayReportWidgetRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
        private readonly IDataDatabaseRepository _dataDatabaseRepository;

        public DashboardReportWidgetManager(IReportWidgetItemRepository gatewayRepository,
            IDashboardWidgetRepository dashboardWidgetRepository, IReportManager reportManager, IReportFileService reportFileService,
            Func<int, ISelectionOutputFilterRepository> funcSelectionOutputRepository, Func<int, ISelectionFolderManager> funcSelectionFolderManager, IReportWidgetItemRepository gatewayReportWidgetRepository, IAssociatedObjectUpdateService associatedObjectUpdateService, IDataDatabaseRepository dataDatabaseRepository)
        {
            _gatewayRepository = gatewayRepository;
            _dashboardWidgetRepository = dashboardWidgetRepository;
            _reportManager = reportManager;
            _reportFileService = reportFileService;
            _funcSelectionFolderManager = funcSelectionFolderManager;
            _funcSelectionOutputRepository = funcSelectionOutputRepository;
            _gatewayReportWidgetRepository = gatewayReportWidgetRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
            _dataDatabaseRepository = dataDatabaseRepository;
        }

        public async Task<ReportWidgetData> GetAsync(int widgetId, UserPrincipalities userPrincipalities)
        {
            var widget = await _dashboardWidgetRepository.GetAsync(widgetId).ConfigureAwait(false);

            var widgetData = new ReportWidgetData { Id = widgetId, Title = widget.Title };
            // These items are edited in place by the loop below and returned inside widgetData.
            widgetData.Reports.AddRange(await _gatewayRepository.GetForAsync(widgetId).ConfigureAwait(false));
            // The user's databases are fetched once and compared by Key with each row's
            // DatabaseId.
            var userDatabases =
                await _dataDatabaseRepository.ListDatabasesForUserAsync(userPrincipalities.GetUserId())
                    .ConfigureAwait(false);
            foreach (var row in widgetData.Reports)
            {
                if (userDatabases.Any(d => d.Key == row.DatabaseId))
                {
                    // This may set ReportUnavailable and replace LatestFile on the row itself.
                    await UpdateReportDetailsAsync(row).ConfigureAwait(false);
                    // A null selection name becomes an empty string, so DatasetName is never null
                    // here.
                    row.DatasetName = await GetSelectionNameAsync(row.DatabaseId, row.DatasetId, userPrincipalities).ConfigureAwait(false) ?? string.Empty;
                    // The name is searched in all folders (GetAllAsync), but access is checked
                    // only in the user's folders (GetForUserAsync). A row can therefore show a
                    // name while AllowedAccess is false.
                    row.AllowedAccess = await IsSelectionAllowedAsync(row.DatabaseId, row.DatasetId, userPrincipalities).ConfigureAwait(false);
                }
                else
                {
                    row.DatasetName = string.Empty;
                    row.AllowedAccess = false;
                }
            }

            return widgetData;
        }

        public async Task UpdateAsync(int widgetId, string title, IEnumerable<ReportWidgetItem> reports)
        {
            var widget = await _dashboardWidgetRepository.GetAsync(widgetId)
                .ConfigureAwait(false);
            // The widget is saved before the reports are reconciled. If the report update fails,
            // the new title and IsSetup stay saved.
            widget.Title = title;
            widget.IsSetup = true;
            await _dashboardWidgetRepository.SaveAsync(widget.DashboardId, widget)
                .ConfigureAwait(false);
            await UpdateReportsAsync(widgetId, reports)
                .ConfigureAwait(false);
        }

        private async Task UpdateReportsAsync(int widgetId, IEnumerable<ReportWidgetItem> reports)
        {
            var existingReports = await _gatewayReportWidgetRepository.GetForAsync(widgetId).ConfigureAwait(false);
            // Items are matched on Id. New items are added under widgetId and missing ones are
            // removed by Id. For a matched item, the update delegate writes only its Order, so
            // other changed fields of that item are not stored by this call.
            await _associatedObjectUpdateService.UpdateAsync(item => item.Id, existingReports, reports,
                    item => _gatewayReportWidgetRepository.AddAsync(widgetId, item),
                    (updated, existing) => _gatewayReportWidgetRepository.UpdateOrderAsync(existing.Id, updated.Order),
                    item => _gatewayReportWidgetRepository.RemoveAsync(item.Id))
                .ConfigureAwait(false);
        }

        private async Task<string> GetSelectionNameAsync(int databaseId, int selectionId, UserPrincipalities userPrincipalities)
        {
            var folderManager = _funcSelectionFolderManager(databaseId);
            var folders = await folderManager.GetAllAsync(userPrincipalities).ConfigureAwait(false);
            // Selections from all folders are flattened and matched on Key. The first match's
            // Value is the name.
            var selection = folders.SelectMany(s => s.Selections, (folder, selection) => selection)
                .FirstOrDefault(s => s.Key == selectionId);
            return selection.Value;
        }

        private async Task<bool> IsSelectionAllowedAsync(int databaseId, int selectionId, UserPrincipalities userPrincipalities)
        {
            var folderManager = _funcSelectionFolderManager(databaseId);
            var folders = await folderManager.GetForUserAsync(userPrincipalities).ConfigureAwait(false);
            // Access is true when any folder returned for the user holds a selection with this
            // key.
            return folders.Any(x => x.Selections.Any(s => s.Key == selectionId));
        }

        private async Task UpdateReportDetailsAsync(ReportWidgetItem reportItem)
        {
            // A file name that cannot be parsed marks the report unavailable and leaves LatestFile
            // as it was.
            var savedReport = _reportFileService.ParseReportFileName(reportItem.LatestFile);
            if (savedReport is not null)
            {
                // The configuration is fetched again for each row. It is then used to look up the
                // report by the name parsed from the file name.
                var config = await _reportManager.GetConfigurationAsync(reportItem.DatabaseId).ConfigureAwait(false);
                var report = await _reportManager.GetReportAsync(reportItem.DatabaseId, config, savedReport.Name)
                    .ConfigureAwait(false);
                if (report is not null)
                {
                    var repo = _funcSelectionOutputRepository(reportItem.DatabaseId);
                    var unavailable = await repo.ReportsNotAvailableInSelectionAsync(reportItem.DatasetId)
                        .ConfigureAwait(false);
                    // The report counts as unavailable when its name is in the dataset's list of
                    // reports not available in the selection.
                    reportItem.ReportUnavailable = unavailable.Any(x => report.Name == x);
                    // LatestFile is replaced only when the report is found. On the other branches
                    // the stored value stays.
                    reportItem.LatestFile = report.GetLatestFileName();
                }
                else
                {
                    // The report named in the file no longer exists for this database, so the row
                    // is flagged unavailable.
                    reportItem.ReportUnavailable = true;
                }
            }
            else
            {
                reportItem.ReportUnavailable = true;
            }
        }
    }
}

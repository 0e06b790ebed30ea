/*
 * Fetches the rows for a report widget, choosing a repository the same way the list widget
 * retriever does, but using repositories that also take a widget Id. A single gateway repository
 * is held directly, and data-database repositories come from a factory keyed by database Id.
 * Settings provide the current database when the widget has none.
 */
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.Managers
{
    /// <summary>
    /// Retrieves report widget rows
    /// </summary>
    public class RetrieveReportWidgetDataRows : IRetrieveReportWidgetDataRows
    {
        private readonly IGetEntitiesWithParameters<ReportWidgetConfiguration, ReportWidgetDataRow> _gatewayRepository;
        private readonly Func<int, IGetEntitiesWithParameters<ReportWidgetConfiguration, ReportWidgetDataRow>> _dataDbRepository;
        private readonly ISettings _settings;

        public RetrieveReportWidgetDataRows(
            ISettings settings,
            IGetEntitiesWithParameters<ReportWidgetConfiguration, ReportWidgetDataRow> gatewayRepository,
            Func<int, IGetEntitiesWithParameters<ReportWidgetConfiguration, ReportWidgetDataRow>> dataDbRepository)
        {
            _settings = settings;
            _gatewayRepository = gatewayRepository;
            _dataDbRepository = dataDbRepository;
        }

        /// <summary>
        /// Gets report widget rows
        /// </summary>
        public IEnumerable<ReportWidgetDataRow> GetList(DashboardWidget widget, ReportWidgetConfiguration configuration, int widgetId)
        {
            // A null widget or configuration throws ArgumentNullException; widgetId is not
            // checked.
            if (widget == null)
            {
                throw new ArgumentNullException(nameof(widget));
            }

            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            Interfaces.Repositories.Data.IGetEntitiesWithParameters<ReportWidgetConfiguration, ReportWidgetDataRow> repository;

            // UseGateway is tested first, so a widget with a DatabaseId still reads from the
            // gateway when the flag is set.
            if (configuration.UseGateway)
            {
                repository = _gatewayRepository;
            }
            else if (widget.DatabaseId != null)
            {
                repository = _dataDbRepository(widget.DatabaseId.Value);
            }
            else
            {
                // A null CurrentDatabaseID becomes 0 here, and the factory is called with 0.
                repository = _dataDbRepository(_settings.CurrentDatabaseID!.GetValueOrDefault());
            }

            // widgetId is passed alongside the configuration to whichever repository was picked.
            return repository.GetList(configuration, widgetId);
        }
    }
}

/*
 * Fetches the rows for a list widget by choosing which repository to query and passing it the
 * widget's configuration. The gateway repository is a single held instance, while data-database
 * repositories are built on demand from a database Id through the factory field. Settings supply
 * the fallback Id.
 */
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;
using RENBEBEX.BOL.Interfaces;

namespace RENBEBEX.BOL.Managers
{
    /// <summary>
    /// Retrieves list widget rows
    /// </summary>
    public class RetrieveListWidgetDataRows : IRetrieveListWidgetDataRows
    {
        private readonly ISettings _settings;
        private readonly Interfaces.Repositories.Data.IGetEntities<ListWidgetConfiguration, ListWidgetDataRow> _gatewayRepository;
        private readonly Func<int, Interfaces.Repositories.Data.IGetEntities<ListWidgetConfiguration, ListWidgetDataRow>> _dataDbRepository;

        public RetrieveListWidgetDataRows(
            ISettings settings,
            Interfaces.Repositories.Data.IGetEntities<ListWidgetConfiguration, ListWidgetDataRow> gatewayRepository,
            Func<int, Interfaces.Repositories.Data.IGetEntities<ListWidgetConfiguration, ListWidgetDataRow>> dataDbRepository)
        {
            _settings = settings;
            _gatewayRepository = gatewayRepository;
            _dataDbRepository = dataDbRepository;
        }

        /// <summary>
        /// Gets list widget rows
        /// </summary>
        public IEnumerable<ListWidgetDataRow> GetList(DashboardWidget widget, ListWidgetConfiguration configuration)
        {
            // Both arguments are required; a null throws ArgumentNullException before any
            // repository is chosen.
            if (widget == null)
            {
                throw new ArgumentNullException(nameof(widget));
            }

            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            Interfaces.Repositories.Data.IGetEntities<ListWidgetConfiguration, ListWidgetDataRow> repository;

            // Precedence is UseGateway first, even when the widget names a database, then the
            // widget's own DatabaseId, then the current database from settings.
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
                // If CurrentDatabaseID is null, GetValueOrDefault yields 0 and the factory is
                // called with 0; the ! only silences the nullable warning.
                repository = _dataDbRepository(_settings.CurrentDatabaseID!.GetValueOrDefault());
            }

            return repository.GetList(configuration);
        }
    }
}

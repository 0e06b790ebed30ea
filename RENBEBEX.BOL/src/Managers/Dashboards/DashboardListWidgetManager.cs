/*
 * Returns the rows of a list widget as sequences of strings. It loads the dashboard widget, then
 * reads and deserialises the JSON configuration stored for that widget's type. If UseGateway is
 * set, the gateway repository is asked for the rows. Otherwise the rows come from a data
 * repository that the factory builds from the widget's DatabaseId. The configuration object is
 * passed unchanged to whichever repository answers.
 */
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using Newtonsoft.Json;

namespace RENBEBEX.BOL.Managers.Dashboards
{
    public class DashboardListWidgetManager : IDashboardListWidgetManager
    {
        private readonly IDashboardListWidgetRepository _gatewayRepository;
        /// <summary>
        /// This is a factory keyed by database id, so each call gives a repository for that one
        /// data database.
        /// </summary>
        private readonly Func<int, RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards.IDashboardListWidgetRepository> _dataDbRepository;
        private readonly IDashboardWidgetRepository _dashboardWidgetRepository;
        private readonly IWidgetTypeRepository _widgetTypeRepository;

        public DashboardListWidgetManager(IDashboardListWidgetRepository gatewayRepository,
            Func<int, RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards.IDashboardListWidgetRepository> dataDbRepository, IDashboardWidgetRepository dashboardWidgetRepository, IWidgetTypeRepository widgetTypeRepository)
        {
            _gatewayRepository = gatewayRepository;
            _dataDbRepository = dataDbRepository;
            _dashboardWidgetRepository = dashboardWidgetRepository;
            _widgetTypeRepository = widgetTypeRepository;
        }

        public async Task<IEnumerable<IEnumerable<string>>> GetAsync(int widgetId)
        {
            var widget = await _dashboardWidgetRepository.GetAsync(widgetId).ConfigureAwait(false);
            // JSON text of "null" deserialises to a null configuration, and that case falls
            // through to an empty result.
            var config = JsonConvert.DeserializeObject<ListWidgetConfiguration>(await _widgetTypeRepository.GetConfigurationAsync(widget.WidgetType).ConfigureAwait(false));
            // Empty is the default. It is returned when there is no configuration, or when the
            // widget is not gateway-backed and has no DatabaseId.
            IEnumerable<IEnumerable<string>> rows = Array.Empty<IEnumerable<string>>();
            if (config is not null)
            {
                // UseGateway wins even when the widget also has a DatabaseId.
                if (config.UseGateway)
                {
                    rows = await _gatewayRepository.GetAsync(config).ConfigureAwait(false);
                }
                else if (widget.DatabaseId.HasValue)
                {
                    rows = await _dataDbRepository(widget.DatabaseId.Value).GetAsync(config).ConfigureAwait(false);
                }
            }

            return rows;
        }
    }
}

/*
 * Reads and writes dashboard widgets through GatewayContext methods, mapping result rows to
 * DashboardWidget with the injected AutoMapper instance. Most members wrap one context call in
 * AsyncHelper.Async and return a task, but GetAll queries the tblDashboardWidgets set directly and
 * synchronously. New widgets get a translated default title, and saves turn zero sizes into nulls
 * before they reach the context.
 */
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.DAL.Gateway.Repositories.Dashboards
{
    public class DashboardWidgetRepository : BaseRepository, IDashboardWidgetRepository
    {
        /// <summary>
        /// Turns context result rows into DashboardWidget objects in the read methods.
        /// </summary>
        private readonly IMapper _mapper;
        /// <summary>
        /// Used only by AddAsync, to look up a new widget's default title.
        /// </summary>
        private readonly ITranslationService _translationService;

        public DashboardWidgetRepository(
            System.Lazy<GatewayContext> context,
            IMapper mapper,
            ITranslationService translationService)
            : base(context)
        {
            _mapper = mapper;
            _translationService = translationService;
        }

        public Task<System.Collections.Generic.IEnumerable<DashboardWidget>> GetForDashboardAsync(int dashboardId)
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetWidgets(dashboardId);
                return _mapper.Map<System.Collections.Generic.IEnumerable<DashboardWidget>>(results);
            });
        }

        public Task<DashboardWidget> GetAsync(int widgetId)
        {
            return AsyncHelper.Async(() =>
            {
                var result = Context.GetWidget(widgetId);
                return _mapper.Map<DashboardWidget>(result);
            });
        }

        public Task<int> SaveAsync(int dashboardId, DashboardWidget widget)
        {
            return AsyncHelper.Async(() =>
            {
                // Every widget field is passed by position; a Height or Width of 0 is sent as
                // null, so a widget with Height 0 and Width 6 sends null and 6. The integer the
                // context returns becomes the task's result.
                return Context.SaveDashboardWidget(
                    widget.Id,
                    dashboardId,
                    widget.DatabaseId,
                    (int)widget.WidgetType,
                    widget.Title,
                    widget.Height != 0 ? (int?)widget.Height : null,
                    widget.Width != 0 ? (int?)widget.Width : null,
                    widget.Row,
                    widget.Column,
                    widget.Settings,
                    widget.UpdateFrequencyInMinutes,
                    widget.DataWidgetId,
                    widget.IsSetup);
            });
        }

        public Task<int> AddAsync(int dashboardId, WidgetType widgetType, int? databaseId)
        {
            return AsyncHelper.Async(() =>
            {
                // The translation key is the enum member's name from ToString, and the looked-up
                // text becomes the new widget's title.
                var title = _translationService.GetTranslation(widgetType.ToString());

                return Context.AddDashboardWidget(
                    dashboardId,
                    databaseId,
                    (int)widgetType,
                    title);
            });
        }

        public System.Collections.Generic.IEnumerable<DashboardWidget> GetAll()
        {
            // ToList runs the query at once and loads every row of the table, with no dashboard
            // filter, before mapping.
            var entities = Context.tblDashboardWidgets.ToList();
            var domainObjects = _mapper.Map<System.Collections.Generic.List<DashboardWidget>>(entities);

            return domainObjects;
        }

        public Task<int> CountAsync(int dataWidgetId, int databaseId)
        {
            return AsyncHelper.Async(() =>
            {
                return Context.CountWidgetsWithDataWidget(dataWidgetId, databaseId);
            });
        }

        public Task DeleteAsync(int widgetId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.DeleteWidget(widgetId);
            });
        }
    }
}

/*
 * Manages the report items of a widget through GatewayContext widget-shortcut methods, each
 * wrapped in AsyncHelper.Async, with reads mapped to ReportWidgetItem by AutoMapper.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.DAL.Gateway.Repositories.Dashboards
{
    public class ReportWidgetItemRepository : BaseRepository, IReportWidgetItemRepository
    {
        private readonly IMapper _mapper;

        public ReportWidgetItemRepository(System.Lazy<GatewayContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Looks rows up by widget id, whereas UpdateOrderAsync and RemoveAsync take the id of a
        /// single item.
        /// </summary>
        public Task<IEnumerable<ReportWidgetItem>> GetForAsync(int widgetId)
        {
            return AsyncHelper.Async(() =>
            {
                var results = Context.GetWidgetShortcutData(widgetId);
                var data = _mapper.Map<IEnumerable<ReportWidgetItem>>(results);

                return data;
            });
        }

        public Task AddAsync(int widgetId, ReportWidgetItem report)
        {
            return AsyncHelper.Async(() =>
            {
                // Only the name, latest file, dataset id, database id and order are passed, in
                // that order; any other ReportWidgetItem field is not stored by this call.
                Context.AddWidgetShortcutData(widgetId, report.Name, report.LatestFile, report.DatasetId, report.DatabaseId, report.Order);
            });
        }

        public Task UpdateOrderAsync(int id, int order)
        {
            return AsyncHelper.Async(() =>
            {
                // Changes only the order value of the single item with this id.
                Context.UpdateWidgetShortcutDataOrder(id, order);
            });
        }

        public Task RemoveAsync(int id)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RemoveWidgetShortcutData(id);
            });
        }
    }
}

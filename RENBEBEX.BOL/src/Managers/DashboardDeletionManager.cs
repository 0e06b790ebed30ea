/*
 * Deletes dashboards and widgets together with what they depend on. A dashboard is removed widget
 * by widget before its own record is deleted. Each widget first has its backing data or reports
 * cleaned up, and only then is the widget itself deleted. A shared data widget is kept while other
 * dashboard widgets still reference it.
 */
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using System;
using DashboardWidget = RENBEBEX.BOL.Domain.Dashboards.DashboardWidget;
namespace RENBEBEX.BOL.Managers
{
    public class DashboardDeletionManager : IDashboardDeletionManager
    {
        private readonly ISaveEntity<DashboardWidget> _saveDashboardWidget;
        private readonly IGetEntity<int, DashboardWidget> _getDashboardWidget;
        private readonly Func<int, IDataWidgetRepository> _funcDataWidgetRepository;
        private readonly IGetEntities<int, DashboardWidget> _getWidgetsForDashboard;
        private readonly ISaveEntity<DashboardInfo> _dashboardSaver;
        private readonly IDashboardWidgetRepository _dashboardWidgetRepository;
        private readonly IReportRepository _reportRepository;

        public DashboardDeletionManager(ISaveEntity<DashboardWidget> saveDashboardWidget, IGetEntity<int, DashboardWidget> getDashboardWidget, Func<int, IDataWidgetRepository> funcDataWidgetRepository, IGetEntities<int, DashboardWidget> getWidgetsForDashboard, ISaveEntity<DashboardInfo> dashboardSaver, IDashboardWidgetRepository dashboardWidgetRepository, IReportRepository reportRepository)
        {
            _saveDashboardWidget = saveDashboardWidget;
            _getDashboardWidget = getDashboardWidget;
            _funcDataWidgetRepository = funcDataWidgetRepository;
            _getWidgetsForDashboard = getWidgetsForDashboard;
            _dashboardSaver = dashboardSaver;
            _dashboardWidgetRepository = dashboardWidgetRepository;
            _reportRepository = reportRepository;
        }

        public void DeleteDashboard(int dashboardId)
        {
            foreach (var dashboardWidget in _getWidgetsForDashboard.GetList(dashboardId))
            {
                DeleteWidget(dashboardWidget);
            }

            // Only the id is filled in, so the saver receives a stub that just identifies the
            // dashboard to remove.
            _dashboardSaver.Delete(new DashboardInfo { DashboardId = dashboardId });
        }

        public void DeleteWidget(int widgetId)
        {
            var widget = _getDashboardWidget.Get(widgetId);

            DeleteWidget(widget);
        }

        private void DeleteWidget(DashboardWidget widget)
        {
            // Cleanup must run before the delete, because the reference count taken in
            // CleanUpAssociatedData still includes this widget; a count of 1 therefore means it is
            // the last user.
            CleanUpAssociatedData(widget);
            _saveDashboardWidget.Delete(widget);
        }

        private void CleanUpAssociatedData(DashboardWidget widget)
        {
            if (widget.DataWidgetId.HasValue)
            {
                // Example: if two widgets share data widget 5, the first deletion sees a count of
                // 2 and keeps the data, and the second sees 1 and deletes it.
                if (_dashboardWidgetRepository.Count(widget.DataWidgetId.Value) == 1)
                {
                    // Without a database id the data repository cannot be chosen, so the data row
                    // is left in place.
                    if (widget.DatabaseId.HasValue)
                    {
                        _funcDataWidgetRepository(widget.DatabaseId.Value).Delete(new GraphWidgetData { Id = widget.DataWidgetId.Value });
                    }
                }
            }
            else
            {
                // A widget with no data widget instead has its reports removed by widget id.
                _reportRepository.RemoveReportsForWidget(widget.Id);
            }
        }
    }
}

/*
 * Lists a report widget's items by widget id and removes the reports for a widget.
 */
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IReportRepository
    {
        List<ReportWidgetItem> GetReportWidgetItems(int widgetId);
        void RemoveReportsForWidget(int id);
    }
}

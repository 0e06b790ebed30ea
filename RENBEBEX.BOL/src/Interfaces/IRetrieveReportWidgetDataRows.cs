/*
 * Produces report widget data rows from a widget, its configuration and a separately passed widget
 * id.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IRetrieveReportWidgetDataRows
    {

        IEnumerable<ReportWidgetDataRow> GetList(ClientData.Dashboards.DashboardWidget widget, ReportWidgetConfiguration configuration, int widgetId);
    }
}

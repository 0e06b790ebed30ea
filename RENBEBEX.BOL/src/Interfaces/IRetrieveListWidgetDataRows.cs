/*
 * Produces the data rows for a dashboard list widget from the widget and its configuration.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IRetrieveListWidgetDataRows
    {
       IEnumerable<ListWidgetDataRow> GetList(ClientData.Dashboards.DashboardWidget widget, ListWidgetConfiguration configuration);
    }
}

/*
 * Declares asynchronous retrieval of table data for a dashboard graph widget, paged by page number
 * and size and sorted by a field and direction.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.PrinoNex.Models.Responses.Datum;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Charting
{
    public interface IGraphWidgetListGenerator
    {
        Task<ListTablePageResponse> GetTableDataAsync(DashboardWidget widget, GraphWidgetSettings graphSettings, int page, int size, string direction, string sort);
    }
}

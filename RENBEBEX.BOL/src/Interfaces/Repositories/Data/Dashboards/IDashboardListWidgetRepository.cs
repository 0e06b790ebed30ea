/*
 * Returns the rows of a list widget for a ListWidgetConfiguration, each row a sequence of strings.
 */
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards
{
    public interface IDashboardListWidgetRepository
    {
        Task<IEnumerable<IEnumerable<string>>> GetAsync(ListWidgetConfiguration configuration);
    }
}

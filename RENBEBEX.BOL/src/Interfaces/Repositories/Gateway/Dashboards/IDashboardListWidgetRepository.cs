using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards
{
    /// <summary>
    /// Repository contract for the list widget type
    /// </summary>
    public interface IDashboardListWidgetRepository
    {
        /// <summary>
        /// Each inner sequence is one row of cell text, and any cell may be null.
        /// </summary>
        Task<IEnumerable<IEnumerable<string?>>?> GetAsync(ListWidgetConfiguration configuration);
    }
}

using RENBEBEX.BOL.Domain.Importing;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Importing
{
    /// <summary>
    /// Supplies the data for the dashboard import summary widget.
    /// </summary>
    public interface IImportSummaryManager
    {
        /// <summary>
        /// Fetch Dashboard Import Summary Widget data
        /// </summary>
        /// <param name="widgetId"></param>
        /// <returns></returns>
        Task<ImportSummary> GetAsync(int widgetId);
    }
}

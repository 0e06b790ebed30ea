/*
 * Saves and reads the secondary axis of one data widget, stored as LineChartSettings keyed by
 * dataWidgetId.
 */
using RENBEBEX.BOL.Domain.Charting;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Charting
{
    public interface IDataWidgetSecondaryAxisRepository
    {
        Task SaveAsync(int dataWidgetId, LineChartSettings chartSettings);

        Task<LineChartSettings> GetAsync(int dataWidgetId);
    }
}

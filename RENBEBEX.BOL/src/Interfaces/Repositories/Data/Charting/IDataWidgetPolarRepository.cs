/*
 * Saves and reads the polar chart settings of one data widget, keyed by dataWidgetId.
 */
using RENBEBEX.BOL.Domain.Charting;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Charting
{
    public interface IDataWidgetPolarRepository
    {
        Task SaveAsync(int dataWidgetId, PolarChartSettings polarChartSettings);

        Task<PolarChartSettings> GetAsync(int dataWidgetId);
    }
}

/*
 * Stores and reads wind rose chart settings for a data widget, keyed by the widget's id.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Charting
{
    public interface IDataWidgetWindRoseRepository
    {
        Task SaveAsync(int dataWidgetId, WindRoseChartSettings windRoseChartSettings);
        Task<WindRoseChartSettings> GetAsync(int dataWidgetId);

    }
}

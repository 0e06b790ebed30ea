/*
 * Adds saving of combo-chart settings and conversion to line-chart settings on top of the general
 * chart manager.
 */
using RENBEBEX.BOL.Domain.Charting;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Charting.ComboCharts;

public interface IComboChartManager : IChartManager
{
    LineChartSettings CreateLineSettings(ComboChartSettings settings);
    Task SaveSettingsAsync(int dataWidgetId, ComboChartSettings comboChartSettings);
}

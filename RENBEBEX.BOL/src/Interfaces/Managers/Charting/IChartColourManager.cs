/*
 * Picks chart colours as strings: the next colour for a chart, and colours for line,
 * threshold-line and summary series.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Graphing;
using Newtonsoft.Json.Linq;

namespace RENBEBEX.BOL.Interfaces.Managers.Charting;

public interface IChartColourManager
{
    string GetNextColour(ChartSettings settings);
    /// <summary>
    /// pointData is nullable, and the call also receives the series data as a raw JSON array.
    /// </summary>
    string GetColourForLineSeries(LineChartData chartData, LineChartSettings settings, PointData? pointData, JArray data);
    string GetColourForThresholdLineSeries(LineChartData chartData, LineChartSettings settings);
    string GetColourForSummarySeries(SummaryChartData chartData, SummaryChartDataPoint dataPoint, SummaryChartSettings settings);
}

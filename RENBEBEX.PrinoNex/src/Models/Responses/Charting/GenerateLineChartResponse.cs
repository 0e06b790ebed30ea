/*
 * Builds a line chart response from LineChartData with primary and secondary Y axes and one
 * LineSeriesResponse per series.
 */
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class GenerateLineChartResponse : BaseChartResponse
    {
        public GenerateLineChartResponse(LineChartData lineChartData) : base(lineChartData)
        {
            this.YAxis = new AxisResponse(lineChartData.YAxis);
            this.SecondaryYAxis = new AxisResponse(lineChartData.SecondaryYAxis);
            this.Series = new List<LineSeriesResponse>(lineChartData.Series.Select(x => new LineSeriesResponse(x)));
            // Counts series, not points: one series with no points still gives HasData true,
            // unlike the combo chart.
            this.HasData = Series.Any();
        }

        public IList<LineSeriesResponse> Series { get; private set; } = default!;

        public AxisResponse YAxis { get; private set; } = default!;

        public AxisResponse SecondaryYAxis { get; private set; } = default!;
    }
}

/*
 * Builds a combined bar-and-line chart response, converting each bar and line series and giving
 * each set its own Y axis.
 */
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class GenerateComboChartResponse : BaseChartResponse
    {
        public GenerateComboChartResponse(ComboChartData data) : base(data)
        {
            this.BarSeries = new List<BarSeriesResponse>(data.BarSeries.Select(x => new BarSeriesResponse(x)));
            this.LineSeries = new List<LineSeriesResponse>(data.LineSeries.Select(x => new LineSeriesResponse(x)));
            this.LineYAxis = new AxisResponse(data.LineYAxis);
            this.BarYAxis = new AxisResponse(data.BarYAxis);
            // HasData is true when at least one bar or line series has a point; with no series, or
            // only empty ones, it stays false.
            this.HasData = data.BarSeries.Any(s => s.Points.Any()) || data.LineSeries.Any(s => s.Points.Any());
        }

        public IList<BarSeriesResponse> BarSeries { get; private set; } = default!;

        public IList<LineSeriesResponse> LineSeries { get; private set; } = default!;

        public AxisResponse BarYAxis { get; private set; } = default!;

        public AxisResponse LineYAxis { get; private set; } = default!;
    }
}

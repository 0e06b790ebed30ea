/*
 * Builds a combo chart response from one bar series and one line series, each with its own y-axis,
 * on top of the base chart fields.
 */
using RENBEBEX.BOL.Domain.Charting;
using System.Linq;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Charting
{
    public class GenerateComboChartResponse : BaseChartResponse
    {
        public GenerateComboChartResponse(ComboChartData data) : base(data)
        {
            BarData = new BarSeriesResponse(data.BarData);
            LineData = new LineSeriesResponse(data.LineData);

            LineYAxis = new AxisResponse(data.LineYAxis);
            BarYAxis = new AxisResponse(data.BarYAxis);

            // HasData is true when either source series has at least one point; for example, 0 bar
            // points and 3 line points give true.
            HasData = data.BarData.Points.Any() || data.LineData.Points.Any();

        }

        public BarSeriesResponse BarData { get; private set; }
        public LineSeriesResponse LineData { get; private set; }
        public AxisResponse BarYAxis { get; private set; }
        public AxisResponse LineYAxis { get; private set; }
    }
}

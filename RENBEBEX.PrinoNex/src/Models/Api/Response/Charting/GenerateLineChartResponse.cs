/*
 * Builds a line chart response that holds any number of line series, a primary and a secondary
 * y-axis, and the base chart fields.
 */
using RENBEBEX.BOL.Domain.Charting;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Charting
{
    public class GenerateLineChartResponse : BaseChartResponse
    {

        public GenerateLineChartResponse(LineChartData lineChartData) : base(lineChartData)
        {
            YAxis = new AxisResponse(lineChartData.YAxis);
            SecondaryYAxis = new AxisResponse(lineChartData.SecondaryYAxis);
            Series = new List<LineSeriesResponse>(lineChartData.Series.Select(x => new LineSeriesResponse(x)));
            // HasData counts series rather than points, so it is true when there is at least one
            // series, even if every series has no points.
            HasData = Series.Any();
        }

        public IList<LineSeriesResponse> Series{ get; private set; }
        public AxisResponse YAxis{ get; private set; }
        public AxisResponse SecondaryYAxis{ get; private set; }
    }

}

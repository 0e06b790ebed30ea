/*
 * Builds a summary chart response with series labels and colours, the data as strings, decimal
 * places, a series type string, a bar-stacking flag and an optional Y axis.
 */
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class GenerateSummaryChartResponse : BaseChartResponse
    {
        public GenerateSummaryChartResponse(SummaryChartData summaryChartData) : base(summaryChartData)
        {
            // HasData depends only on whether series details exist, not on Data; Data is copied
            // into a new list.
            this.HasData = summaryChartData.SeriesDetails.Any();
            this.SeriesDetails = new List<JQPlotSeriesResponse>(summaryChartData.SeriesDetails.Select(x => new JQPlotSeriesResponse(x)));
            this.Data = new List<string>(summaryChartData.Data);
            this.DecimalPlaces = summaryChartData.DecimalPlaces;
            this.SeriesType = summaryChartData.SeriesType;
            this.StackBars = summaryChartData.StackBars;

            // Without a source axis, YAxis keeps its default of null.
            if (summaryChartData.YAxis is not null)
            {
                this.YAxis = new AxisResponse(summaryChartData.YAxis);
            }
        }

        public ICollection<JQPlotSeriesResponse> SeriesDetails { get; private set; } = default!;

        public ICollection<string> Data { get; private set; } = default!;

        public int DecimalPlaces { get; set; }

        public string SeriesType { get; set; } = default!;

        public bool StackBars { get; set; }

        public AxisResponse YAxis { get; set; } = default!;
    }
}

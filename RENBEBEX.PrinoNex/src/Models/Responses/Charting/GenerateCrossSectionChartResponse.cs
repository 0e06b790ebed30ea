/*
 * Turns a CrossSectionChartData into an output shape: each series becomes a
 * CrossSectionSeriesResponse, the Y values are copied into a new list, and each axis that is
 * present is wrapped in an AxisResponse.
 */
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class GenerateCrossSectionChartResponse : BaseChartResponse
    {
        public ICollection<CrossSectionSeriesResponse> Series { get; }
        public ICollection<string> YValues { get; }

        public AxisResponse? XAxis { get; }  
        public AxisResponse? YAxis { get; }

        public GenerateCrossSectionChartResponse(CrossSectionChartData chartData) : base(chartData)
        {
            Series = new List<CrossSectionSeriesResponse>(chartData.Data.Select(x => new CrossSectionSeriesResponse(x)));
            // Runs after the base constructor, so this value is the one the response carries; it
            // is true when the source has at least one series.
            HasData = chartData.Data.Any();
            YValues = new List<string>(chartData.YValues);

            // A missing source axis leaves the matching property null rather than an empty
            // AxisResponse.
            if (chartData.XAxis is not null)
                XAxis = new AxisResponse(chartData.XAxis);

            if(chartData.YAxis is not null)
                YAxis = new AxisResponse(chartData.YAxis);
        }
    }
}

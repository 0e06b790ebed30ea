/*
 * Builds a polar chart response: series labels and colours as JQPlotSeriesResponse items, the data
 * as strings, and a DecimalPlaces setting.
 */
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class GeneratePolarChartResponse : BaseChartResponse
    {
        public GeneratePolarChartResponse(PolarChartData polarChartData) : base(polarChartData)
        {
            // HasData reflects whether any series details exist, whatever Data holds; Data is
            // copied into a new list.
            this.HasData = polarChartData.SeriesDetails.Any();
            this.SeriesDetails = new List<JQPlotSeriesResponse>(polarChartData.SeriesDetails.Select(x => new JQPlotSeriesResponse(x)));
            this.Data = new List<string>(polarChartData.Data);
            this.DecimalPlaces = polarChartData.DecimalPlaces;
        }

        public ICollection<JQPlotSeriesResponse> SeriesDetails { get; private set; } = default!;

        public ICollection<string> Data { get; private set; } = default!;

        public int DecimalPlaces { get; set; }
    }
}

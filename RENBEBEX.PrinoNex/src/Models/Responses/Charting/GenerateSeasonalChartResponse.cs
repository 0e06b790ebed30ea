/*
 * Builds a seasonal chart response: one SeasonalSeriesResponse per series, the bin labels copied
 * into a new list, and an optional Y axis.
 */
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class GenerateSeasonalChartResponse : BaseChartResponse
    {
        public GenerateSeasonalChartResponse(SeasonalChartData seasonalChartData) : base(seasonalChartData)
        {
            this.Series = new List<SeasonalSeriesResponse>(seasonalChartData.Data.Select(x => new SeasonalSeriesResponse(x)));
            this.HasData = seasonalChartData.Data.Any();
            this.Bins = new List<string>(seasonalChartData.Bins);

            // Without a source axis, YAxis stays null; HasData likewise only checks that some
            // series exists.
            if (seasonalChartData.YAxis is not null)
            {
                this.YAxis = new AxisResponse(seasonalChartData.YAxis);
            }
        }

        public ICollection<SeasonalSeriesResponse> Series { get; }

        public ICollection<string> Bins { get; }

        public AxisResponse YAxis { get; }
    }
}

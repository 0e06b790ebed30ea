/*
 * Converts a SeasonalSeries into Id, Name, Colour and values, taking Id from SeriesId and wrapping
 * each value as a SeasonalValueResponse.
 */
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class SeasonalSeriesResponse
    {
        public SeasonalSeriesResponse(SeasonalSeries series)
        {
            this.Id = series.SeriesId;
            this.Name = series.Name;
            this.Values = new List<SeasonalValueResponse>(series.Values.Select(x => new SeasonalValueResponse(x)));
            this.Colour = series.Colour;
        }

        public int Id { get; }

        public string Name { get; }

        /// <summary>
        /// Unlike the other members, Colour has a public setter.
        /// </summary>
        public string Colour { get; set; }

        public ICollection<SeasonalValueResponse> Values { get; }
    }
}

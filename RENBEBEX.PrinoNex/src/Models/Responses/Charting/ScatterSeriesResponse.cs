/*
 * Converts a ScatterSeries into get-only Id, Name and values, taking Id from SeriesId and wrapping
 * each value as a ScatterValuesResponse.
 */
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class ScatterSeriesResponse
    {
        public ScatterSeriesResponse(ScatterSeries series)
        {
            this.Id = series.SeriesId;
            this.Name = series.Name;
            this.Values = new List<ScatterValuesResponse>(series.Values.Select(x => new ScatterValuesResponse(x)));
        }

        public int Id { get; }

        public string Name { get; }

        public ICollection<ScatterValuesResponse> Values { get; }
    }
}

/*
 * Graph request that also names the series and category chosen on a summary graph.
 */
using System.Web;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Graphing
{
    public class GenerateLineGraphFromSummaryGraphRequest : GenerateGraphRequest
    {
        public int SeriesId { get; set; }
        public int CategoryId { get; set; }
    }
}

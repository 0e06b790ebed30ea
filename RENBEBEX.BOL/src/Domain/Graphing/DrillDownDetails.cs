/*
 * Carries the series id and category id chosen for a drill-down.
 */
namespace RENBEBEX.BOL.Domain.Graphing
{
    public class DrillDownDetails
    {
        public int SeriesId { get; set; }
        public int CategoryId { get; set; }
    }
}

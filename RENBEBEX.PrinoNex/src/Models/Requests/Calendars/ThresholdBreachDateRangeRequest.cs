/*
 * Adds a list of breach importances, empty by default, to the inherited From/To range.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.PrinoNex.Models.Requests.Calendars
{
    public class ThresholdBreachDateRangeRequest : DateRangeRequest
    {
        public IEnumerable<BreachImportance> Importances { get; set; } = new List<BreachImportance>();
    }
}

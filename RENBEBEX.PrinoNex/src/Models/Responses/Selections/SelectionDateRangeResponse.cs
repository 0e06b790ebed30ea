/*
 * Holds an optional start and end date; either may be null.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Selections
{
    public class SelectionDateRangeResponse
    {
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
    }
}

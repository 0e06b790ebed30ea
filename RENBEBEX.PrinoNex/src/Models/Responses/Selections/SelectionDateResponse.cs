/*
 * Describes a selection's dates as a DateOption value, optional start and end dates and optional
 * text.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Selections
{
    public class SelectionDateResponse
    {
        public BOL.Domain.Enums.Selections.DateOption DateType { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string? DateText { get; set; }
    }
}

/*
 * Counts, for one Severity level, how many items fall under Unassigned, Open, InProgress and
 * Closed.
 */
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.PrinoNex.Models.Responses.ActionCentre
{
    public class ActionCentreBreachSummaryResponse
    {
        public BreachImportance Severity { get; set; }

        public int Unassigned { get; set; }

        public int Open { get; set; }

        public int InProgress { get; set; }

        public int Closed { get; set; }
    }
}

/*
 * Pairs an obligation id with a date period and the placement of that period; it has no logic.
 */
using RENBEBEX.BOL.Domain.Enums.Obligation;

namespace RENBEBEX.BOL.Domain.Dashboard.ObligationStatusWidget
{
    public class ObligationStatusWidgetSettings
    {
        public int ObligationId { get; set; }
        public DatePeriod DatePeriod { get; set; }
        public DatePeriodPlacement DatePeriodPlacement { get; set; }
    }
}

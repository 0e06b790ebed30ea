/*
 * Settings for the obligation status widget: an obligation id, a date period and its placement,
 * and a hide-no-associations flag.
 */
using RENBEBEX.BOL.Domain.Enums.Obligations;

namespace RENBEBEX.BOL.Domain.Dashboards.ObligationStatusWidget
{
    public class ObligationStatusWidgetSettings
    {
        public int ObligationId { get; set; }
        public DatePeriod DatePeriod { get; set; }
        public DatePeriodPlacement DatePeriodPlacement { get; set; }
        public bool HideNoAssociations { get; set; }
    }
}

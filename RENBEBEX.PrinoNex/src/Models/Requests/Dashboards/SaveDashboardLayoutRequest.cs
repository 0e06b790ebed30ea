/*
 * Carries the new positions and sizes of a dashboard's widgets; the list is get-only and starts
 * empty.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.Dashboards
{
    public class SaveDashboardLayoutRequest
    {
        public ICollection<WidgetLayoutRequest> Widgets { get; } = new List<WidgetLayoutRequest>();
    }
}

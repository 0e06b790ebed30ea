/*
 * Payload to store the widget list of the dashboard identified by DashboardId.
 */
using RENBEBEX.BOL.ClientData.Dashboards;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.DTOs
{
    public class SaveDashboardModel
    {
        public int DashboardId { get; set; }
        public List<DashboardWidget> Widgets { get; set; }
    }
}

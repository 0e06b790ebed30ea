using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Dashboards;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace RENBEBEX.PrinoNex.Models
{
    /// <summary>
    /// Databases starts null and UseDbName starts false until assigned.
    /// </summary>
    public class ListWidgetSettingsViewModel
    {
        public DashboardWidget Widget { get; set; }
        public List<SelectListItem> Databases { get; set; }
        public bool UseDbName { get; set; }
    }
}

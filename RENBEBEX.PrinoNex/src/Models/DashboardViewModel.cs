using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace RENBEBEX.PrinoNex.Models
{

    /// <summary>
    /// Nothing here ties Id to the Dashboards list, or UserHasDashboards to its contents. Whoever
    /// fills this keeps them in step.
    /// </summary>
    public class DashboardViewModel
    {
        public bool DashboardIsEditable { get; set; }

        public IEnumerable<SelectListItem> Dashboards { get; set; }

        public int Id { get; set; }

        public bool UserHasDashboards { get; set; }

        public IEnumerable<DashboardWidgetViewModel> Widgets { get; set; }

        public IEnumerable<SelectListItem> WidgetTypes { get; set; }

        public string DashboardDescription { get; set; }

        public Guid UserId { get; set; }
    }
}

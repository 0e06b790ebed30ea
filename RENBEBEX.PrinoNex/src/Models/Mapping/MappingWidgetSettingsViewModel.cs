/*
 * Backs a widget settings form: the widget, dashboards as select list items, a target dashboard id
 * for a copy, and a remove-on-copy flag.
 */
using RENBEBEX.BOL.ClientData.Dashboards;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Mapping
{
    public class MappingWidgetSettingsViewModel
    {
        public DashboardWidget Widget { get; set; }

        public int CopyToDashboardId { get; set; }

        public List<SelectListItem> Dashboards { get; set; }

        public bool RemoveOnCopy { get; set; }
    }
}

/*
 * Backs an obligation status widget's settings form: the title, the widget, the chosen obligation,
 * database and date range with their select lists, and a HideNoAssociations flag. ObligationId and
 * DateRangeId are strings, matching the string Value of their select items.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Dashboards;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Obligations
{
    public class ObligationStatusWidgetSettingsViewModel
    {
        public string FullTitle { get; set; }
        public DashboardWidget Widget { get; set; }
        public string ObligationId { get; set; }
        public IEnumerable<SelectListItem> Obligations { get; set; }
        public int DatabaseId { get; set; }
        public IEnumerable<SelectListItem> Databases { get; set; }
        public string DateRangeId { get; set; }
        public IEnumerable<SelectListItem> DateRanges { get; set; }
        public bool HideNoAssociations { get; set; }
    }
}

using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc.Rendering;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.PrinoNex.Models
{
    public class GraphWidgetSettingsViewModel
    {
        /// <summary>
        /// Only line and scatter charts allow axis changes. This is false whenever Settings is
        /// null, so callers need no null check.
        /// </summary>
        public bool CanChangeAxis
        {
            get
            {
                return Settings != null && (Settings.ChartType == GraphType.Line || Settings.ChartType == GraphType.Scatter);
            }
        }

        public bool AllowComplianceSummarySwitch { get; set; }

        public string MainAxisLabel { get; set; }
        public string SecondaryAxisLabel { get; set; }

        //SECONDARY AXIS
        public bool HasSecondaryAxis { get; set; }

        /// <summary>
        /// Nullable, so each bound can be left without a value on its own.
        /// </summary>
        public double? SecondaryYAxisMin { get; set; }
        public double? SecondaryYAxisMax { get; set; }

        public int CopyToDashboardId { get; set; }

        public List<SelectListItem> Dashboards { get; set; }

        public bool RemoveOnCopy { get; set; }

        public GraphWidget.GraphWidgetSettings Settings { get; set; }

        public List<SelectListItem> SummaryFunctions { get; set; }

        public List<SelectListItem> SummaryPeriods { get; set; }

        public DashboardWidget Widget { get; set; }

        public bool DoesSelectionHaveCompliances { get; set; }
    }
}

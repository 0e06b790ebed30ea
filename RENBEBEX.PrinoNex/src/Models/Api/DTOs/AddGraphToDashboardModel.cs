/*
 * Request body for adding a graph widget to a dashboard: the target dashboard and selection, the
 * chosen ids, an optional date range and the widget settings.
 */
using System;

using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;

namespace RENBEBEX.PrinoNex.Models.Api.DTOs
{
    public class AddGraphToDashboardModel
    {
        public int DashboardId { get; set; }
        public int SelectionId { get; set; }
        public string PlotTitle { get; set; }
        public int[] SamplePoints { get; set; }
        public int[] Variables { get; set; }
        public int[] Sources { get; set; }
        public int[] Sites { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public GraphWidgetSettings Settings { get; set; }
    }
}

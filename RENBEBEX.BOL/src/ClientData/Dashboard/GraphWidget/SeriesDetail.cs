/*
 * Styling and identity of one graph series: label, color, line, markers, plotted variable and
 * sample points, threshold name and level, min and max.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.Dashboard.GraphWidget
{
    public class SeriesDetail
    {
        /// <summary>
        /// Defaults break lines at nulls, draw solid lines and show markers; lineWidth and
        /// samplePointIds stay null unless set.
        /// </summary>
        public bool breakOnNull { get; set; } = true;
        public string label { get; set; }
        public string linePattern { get; set; } = "solid";
        public int? lineWidth { get; set; }
        public bool showMarker { get; set; } = true;
        public string color { get; set; }
        public string thresholdName { get; set; }
        public string thresholdLevel { get; set; }
        public int variableId { get; set; }
        public List<int> samplePointIds { get; set; }
        public string upperLower { get; set; }
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
    }
}

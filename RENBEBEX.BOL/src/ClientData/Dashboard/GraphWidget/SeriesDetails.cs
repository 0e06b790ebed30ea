/*
 * Holds the settings for one graph series: its label, line style, marker and null handling, an
 * optional threshold, and the variable and sample points it covers.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.Dashboard.GraphWidget {
    public class SeriesDetails {
        public string label { get; set; }
        public string linePattern { get; set; } = "solid";
        public int? lineWidth { get; set; }
        /// <summary>
        /// Defaults to true, like showMarker; linePattern defaults to "solid" and lineWidth to
        /// null.
        /// </summary>
        public bool breakOnNull { get; set; } = true;
        public bool showMarker { get; set; } = true;
        public string thresholdName { get; set; }
        public string thresholdLevel { get; set; }
        public int variableId { get; set; }
        public List<int> samplePointIds { get; set; }
        public string upperLower { get; set; }
    }
}

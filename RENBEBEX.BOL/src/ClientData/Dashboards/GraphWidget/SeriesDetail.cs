/*
 * Display and data settings for one graph series: label, colour, line style, threshold names,
 * variable and sample points, and the value bounds.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.Dashboards.GraphWidget
{
    public class SeriesDetail
    {
        public string label { get; set; }
        public int? lineWidth { get; set; }
        public string color { get; set; }
        /// <summary>
        /// Defaults: the line breaks on null values, shows markers and uses the "solid" pattern.
        /// </summary>
        public bool breakOnNull { get; set; } = true;
        public bool showMarker { get; set; } = true;
        public string linePattern { get; set; } = "solid";
        public string thresholdName { get; set; }
        public string thresholdLevel { get; set; }

        public int variableId { get; set; }
        public List<int> samplePointIds { get; set; }
        public string upperLower { get; set; }
        /// <summary>
        /// MinValue cannot be null and defaults to 0, while MaxValue may be null.
        /// </summary>
        public decimal MinValue { get; set; }
        public decimal? MaxValue { get; set; }
    }
}

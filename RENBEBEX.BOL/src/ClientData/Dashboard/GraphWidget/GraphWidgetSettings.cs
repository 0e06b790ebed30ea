/*
 * Holds a graph widget's chart type, subtype, category, series, optional summary settings and
 * optional manual y axis range, and decides from these whether the graph is summarised or shows
 * compliance thresholds.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.BOL.ClientData.Dashboard.GraphWidget
{
    public class GraphWidgetSettings
    {
        public GraphType ChartType { get; set; }

        public GraphSubType SubType { get; set; }

        public bool Threshold { get; set; }

        public string Category { get; set; }

        public string Series { get; set; }

        // next property is/was used for summarized data widget
        public string Summary { get; set; }

        public string SummaryPeriod { get; set; }

        // Manually set y axis range
        public double? YAxisMin { get; set; }
        public double? YAxisMax { get; set; }

        /// <summary>
        /// True only with Threshold off and both summary fields non-empty.
        /// </summary>
        public bool IsSummarised()
        {
            return (!Threshold
                && AreSummaryValuesSet());
        }

        /// <summary>
        /// Never true together with IsSummarised; Threshold true with SummaryPeriod empty gives
        /// true here, while Threshold false with both summary fields empty makes both false.
        /// </summary>
        public bool IsComplianceOn()
        {
            return (Threshold
                && !AreSummaryValuesSet());
        }

        /// <summary>
        /// Needs both strings; one null or empty counts as unset.
        /// </summary>
        public bool AreSummaryValuesSet()
        {
            return (!string.IsNullOrEmpty(Summary)
                && !string.IsNullOrEmpty(SummaryPeriod));
        }
    }
}

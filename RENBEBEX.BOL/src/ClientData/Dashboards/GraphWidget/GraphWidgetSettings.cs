using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.BOL.ClientData.Dashboards.GraphWidget
{
    /// <summary>
    /// Dashboard graph widget options. Most options are nullable, so null means "not set" and is
    /// different from false or zero.
    /// </summary>
    public class GraphWidgetSettings
    {
        /// <summary>
        /// The collections are get-only and created up front, so they are never null. Callers add
        /// to them rather than replacing them.
        /// </summary>
        public IList<int> YIds { get; } = new List<int>();
        public int? SeriesRange { get; set; }
        public bool? AggregateCycles { get; set; }
        public int? Period { get; set; }

        public IList<LineStyle> LineStyles { get; } = new List<LineStyle>();
        public IList<Annotation> Annotations { get; } = new List<Annotation>();

        public GraphType ChartType { get; set; }

        public GraphSubType SubType { get; set; }

        public bool Threshold { get; set; }

        public string Category { get; set; }

        public string Series { get; set; }

        public string Summary { get; set; }

        public string SummaryPeriod { get; set; }

        public double? YAxisMin { get; set; }

        public double? YAxisMax { get; set; }

        public double? XAxisMin { get; set; }

        public double? XAxisMax { get; set; }

        public bool? XAxisInvert { get; set; }

        public bool? YAxisInvert { get; set; }

        public bool? XAxisLog { get; set; }

        public bool? YAxisLog { get; set; }

        public bool? StackBars { get; set; }

        public int? SplitBy { get; set; }
        public string XAxisTitle { get; set; }

        public string YAxisTitle { get; set; }
        public string SecondaryYAxisTitle { get; set; }

        public bool? MatchTime { get; set; }

        public bool? MatchSamplePoint { get; set; }

        public bool? MatchDataSource { get; set; }

        public bool? MatchSampleType { get; set; }

        public bool? MatchSampleRef { get; set; }

        public bool? MatchLabRef { get; set; }

        public bool? MatchCoordinates { get; set; }

        public int? XDataSource { get; set; }

        public int? XSampleType { get; set; }

        public int? YDataSource { get; set; }

        public int? YSampleType { get; set; }
        public string MarkerType { get; set; }

        /// <returns>
        /// Returns <c>true</c> when the summary options are switched on and the relevant period and value are valid and 
        /// the Threshold Compliance switch is switched off.  Otherwise returns <c>false</c>.
        /// </returns>
        public bool IsSummarised()
        {
            // A summary only applies when compliance is off. Summarised and compliance mode never
            // both return true.
            return !Threshold && AreSummaryValuesSet();
        }

        /// <returns>
        /// Returns <c>true</c> when the Threshold Compliance switch is switched on and the Summary Already Taken switch is 
        /// switched off.  Otherwise returns <c>false</c>. The graph uses the <c>Summary</c>, <c>SummaryPeriod</c> and <c>Threshold</c>
        /// values to adjust the display.
        /// <para> This method does <em>not</em> check for the validity of the summary value and period, use 
        /// <see cref="IsSummarised">IsSummarised()</see>.</para>
        /// </returns>
        public bool IsComplianceOn()
        {
            // If both Threshold and the summary values are set, this returns false and so does
            // IsSummarised. In that case neither mode applies.
            return Threshold && !AreSummaryValuesSet();
        }

        /// <returns>
        /// Returns <c>true</c> when the relevant period and value are set and valid, Otherwise returns <c>false</c>. 
        /// <para> This method does <em>not</em> check for the validity of the summary value and period, use 
        /// <see cref="IsSummarised">IsSummarised()</see>.</para>
        /// </returns>
        public bool AreSummaryValuesSet()
        {
            // An empty string counts the same as null. Both Summary and SummaryPeriod must be
            // non-empty.
            return !string.IsNullOrEmpty(Summary) && !string.IsNullOrEmpty(SummaryPeriod);
        }
    }
}

/*
 * Saved settings for a seasonal chart: sample point and variable id lists, annotations, a summary
 * function defaulting to empty, a seasonal period, an AggregateCycles flag, a date window, titles,
 * nullable y axis overrides and a marker type. SplitBy is a GraphSplitBy value that cannot be
 * null, unlike the int? SplitBy on LineChartSettings. The constructor fixes type Seasonal with
 * subtype Bar.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Interfaces.Domain.Charting;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class SeasonalChartSettings : ChartSettings
    {
        public SeasonalChartSettings()
        {
            this.GraphType = GraphType.Seasonal;
            this.GraphSubType = GraphSubType.Bar;
        }
        public ICollection<Annotation> Annotations { get; } = new List<Annotation>();
        public string SummaryFunction { get; set; } = string.Empty;
        public ICollection<int> SamplePoints { get; } = new List<int>();
        public ICollection<int> Variables { get; } = new List<int>();
        public SeasonalPeriod Period { get; set; }
        public bool AggregateCycles { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? StartDate { get; set; }
        public double? YAxisMin { get; set; }
        public double? YAxisMax { get; set; }
        public string XAxisTitle { get; set; }
        public string YAxisTitle { get; set; }
        public bool? YAxisInvert { get; set; }
        public bool? YAxisLog { get; set; }
        public GraphSplitBy SplitBy { get; set; }
        public string MarkerType { get; set; }
    }
}

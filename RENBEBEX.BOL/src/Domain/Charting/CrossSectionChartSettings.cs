/*
 * Saved settings for a cross-section chart: sample point, variable and YIds id lists, a series
 * range, an optional date window, annotations, a summary function, titles, a marker type and
 * nullable axis overrides. The constructor fixes type CrossSection with subtype SamplePoint, the
 * same pair CrossSectionChartData sets. The id lists and annotations are get-only and start empty.
 */
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class CrossSectionChartSettings : ChartSettings
    {
        public CrossSectionChartSettings()
        {
            this.GraphType = GraphType.CrossSection;
            this.GraphSubType = GraphSubType.SamplePoint;
        }
        public ICollection<int> SamplePoints { get; } = new List<int>();
        public ICollection<int> Variables { get; } = new List<int>();
        public ICollection<int> YIds { get; } = new List<int>();
        public CrossSectionSeriesRange SeriesRange { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? StartDate { get; set; }
        public ICollection<Annotation> Annotations { get; } = new List<Annotation>();
        /// <summary>
        /// Starts as an empty string rather than null, so reading it without a check is possible.
        /// </summary>
        public string SummaryFunction { get; set; } = string.Empty;
        public double? YAxisMin { get; set; }
        public double? YAxisMax { get; set; }
        public double? XAxisMin { get; set; }
        public double? XAxisMax { get; set; }
        public bool? XAxisInvert { get; set; }
        public bool? XAxisLog { get; set; }
        public bool? YAxisInvert { get; set; }
        public string XAxisTitle { get; set; }
        public string YAxisTitle { get; set; }
        public string MarkerType { get; set; }
    }
}

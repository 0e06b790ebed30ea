/*
 * Holds the settings for a cross-section chart: the series range, the sample points, variables and
 * Y ids to plot, a summary function, the date window, both axes' titles and limits, annotations
 * and a marker type. A dashboard add request embeds it as ChartSettings.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class GenerateCrossSectionChartRequest
    {
        public int Id { get; set; }

        public GraphSubType GraphSubType { get; set; }

        public GraphType GraphType { get; set; }

        /// <summary>
        /// An enum left unset takes its default (zero) value.
        /// </summary>
        public CrossSectionSeriesRange SeriesRange { get; set; }

        public ICollection<int> SamplePoints { get; } = new List<int>();

        public ICollection<int> Variables { get; } = new List<int>();

        /// <summary>
        /// YIds is a separate list of ints from Variables; like the other lists it is get-only and
        /// starts empty.
        /// </summary>
        public ICollection<int> YIds { get; } = new List<int>();

        /// <summary>
        /// Defaults to empty rather than null.
        /// </summary>
        public string SummaryFunction { get; set; } = string.Empty;

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string XAxisTitle { get; set; }

        /// <summary>
        /// The X axis has min, max, invert and log settings; the Y axis has min, max and invert but
        /// no log setting here.
        /// </summary>
        public double? XAxisMin { get; set; }

        public double? XAxisMax { get; set; }

        public bool? XAxisInvert { get; set; }

        public bool? XAxisLog { get; set; }

        public string YAxisTitle { get; set; }

        public double? YAxisMin { get; set; }

        public double? YAxisMax { get; set; }

        public bool? YAxisInvert { get; set; }

        public ICollection<AnnotationRequest> Annotations { get; } = new List<AnnotationRequest>();

        /// <summary>
        /// MarkerType has no initializer and is null unless given.
        /// </summary>
        public string MarkerType { get; set; }
    }
}

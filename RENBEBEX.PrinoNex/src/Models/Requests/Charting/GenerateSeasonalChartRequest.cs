/*
 * Holds the settings for a seasonal chart: the seasonal period, whether cycles are aggregated, the
 * sample points and variables to plot, the summary function, date window, axis titles and limits,
 * a split-by choice, annotations and marker type. A dashboard add request embeds it as
 * ChartSettings.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.PrinoNex.Models.Requests.Charting;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class GenerateSeasonalChartRequest
    {
        public int Id { get; set; }

        public GraphSubType GraphSubType { get; set; }

        public GraphType GraphType { get; set; }

        public SeasonalPeriod Period { get; set; }

        /// <summary>
        /// False unless set, so cycles are not aggregated by default.
        /// </summary>
        public bool AggregateCycles { get; set; }

        /// <summary>
        /// These lists are get-only and start empty, so they are never null.
        /// </summary>
        public ICollection<int> SamplePoints { get; } = new List<int>();

        public ICollection<int> Variables { get; } = new List<int>();

        public string SummaryFunction { get; set; } = string.Empty;

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string XAxisTitle { get; set; }

        public string YAxisTitle { get; set; }

        public double? YAxisMin { get; set; }

        public double? YAxisMax { get; set; }

        public bool? YAxisInvert { get; set; }

        public bool? YAxisLog { get; set; }

        /// <summary>
        /// Left unset, SplitBy holds its enum's default (zero) value.
        /// </summary>
        public GraphSplitBy SplitBy { get; set; }

        public ICollection<AnnotationRequest> Annotations { get; } = new List<AnnotationRequest>();

        public string MarkerType { get; set; }
    }
}

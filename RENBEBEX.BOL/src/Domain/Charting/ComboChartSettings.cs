/*
 * Saved settings for a combo chart: separate sample point and variable id lists for the bar and
 * line parts, an optional date window, annotations, a summary function and period, titles, a
 * marker type, and per-axis min, max, invert and log values. The axis fields are nullable, so each
 * can be left unset on its own.
 */
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Enums;
using System;
using System.Collections.Generic;


namespace RENBEBEX.BOL.Domain.Charting
{
    public class ComboChartSettings : ChartSettings
    {
        /// <summary>
        /// These four id lists and Annotations are get-only and start empty, so callers fill them
        /// rather than replace them.
        /// </summary>
        public ICollection<int> BarSamplePoints { get; } = new List<int>();
        public ICollection<int> BarVariables { get; } = new List<int>();
        public ICollection<int> LineSamplePoints { get; } = new List<int>();
        public ICollection<int> LineVariables { get; } = new List<int>();
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public ICollection<Annotation> Annotations { get; } = new List<Annotation>();
        public string SummaryFunction { get; set; }
        public double? BarYAxisMin { get; set; }
        public double? BarYAxisMax { get; set; }
        public bool? BarYAxisInvert { get; set; }
        public bool? BarYAxisLog { get; set; }
        public double? LineYAxisMin { get; set; }
        public double? LineYAxisMax { get; set; }
        public bool? LineYAxisInvert { get; set; }
        public bool? LineYAxisLog { get; set; }
        public string SummaryPeriod { get; set; }
        public string XAxisTitle { get; set; }
        public string YAxisTitle { get; set; }
        public string SecondaryYAxisTitle { get; set; }
        public string MarkerType { get; set; }
    }
}

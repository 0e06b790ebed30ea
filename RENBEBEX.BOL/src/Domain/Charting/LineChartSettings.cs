/*
 * Saved settings for a line chart, with primary and secondary sample point and variable id lists,
 * sources, sites, line styles, annotations, custom thresholds, a date window, a summary function
 * and period, and per-axis range, invert, log and title values. The constructor sets type Line and
 * creates every collection, and because their setters are private, callers outside the class
 * cannot replace them. Two computed flags read this state, and Clone builds a copy with its own
 * collections.
 */
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using RENBEBEX.BOL.Domain.Enums.Selections;
using RENBEBEX.BOL.Extensions;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class LineChartSettings : ChartSettings, ICloneable
    {
        /// <summary>
        /// Every collection is made here rather than by initialisers; Clone relies on these fresh
        /// lists, filling them instead of assigning new ones.
        /// </summary>
        public LineChartSettings()
        {
            this.GraphType = GraphType.Line;
            this.LineStyles = new List<LineStyle>();
            this.Annotations = new List<Annotation>();
            this.SamplePoints = new List<int>();
            this.SecondarySamplePoints = new List<int>();
            this.Variables = new List<int>();
            this.SecondaryVariables = new List<int>();
            this.Sources = new List<int>();
            this.Sites = new List<int>();
            this.CustomThresholds = new List<int>();

        }
        public int AxisNumber { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public ICollection<int> SamplePoints { get; private set; }
        public ICollection<int> SecondarySamplePoints { get; private set; }
        public ICollection<int> Variables { get; private set; }
        public ICollection<int> SecondaryVariables { get; private set; }
        public ICollection<int> Sources { get; private set; }
        public ICollection<int> Sites { get; private set; }
        public ICollection<LineStyle> LineStyles { get; private set; }
        public ICollection<Annotation> Annotations { get; private set; }
        public string SummaryFunction { get; set; }
        public bool IncludeThresholdData { get; set; }
        public ICollection<int> CustomThresholds { get; private set; }
        public double? YAxisMin { get; set; }
        public double? YAxisMax { get; set; }
        public double? SecondaryYAxisMin { get; set; }
        public double? SecondaryYAxisMax { get; set; }
        public string SummaryPeriod { get; set; }
        public bool? YAxisInvert { get; set; }
        public bool? YAxisLog { get; set; }
        public bool? SecondaryYAxisInvert { get; set; }
        public bool? SecondaryYAxisLog { get; set; }
        public string XAxisTitle { get; set; }
        public string YAxisTitle { get; set; }
        public string SecondaryYAxisTitle { get; set; }
        public string MarkerType { get; set; }
        /// <summary>
        /// True only when both SummaryFunction and SummaryPeriod are non-null and non-empty; a set
        /// function with a null or empty period, or the reverse, gives false.
        /// </summary>
        public bool IsSummarised
        {
            get { return !string.IsNullOrEmpty(this.SummaryFunction) && !string.IsNullOrEmpty(this.SummaryPeriod); }
        }
        public int? SplitBy { get; set; }
        /// <summary>
        /// True when either secondary id list has any entry; secondary axis min, max, invert, log
        /// or title values alone do not make it true.
        /// </summary>
        public bool HasSecondaryAxis
        {
            get 
            {
                return this.SecondarySamplePoints.Count > 0 || this.SecondaryVariables.Count > 0;
            }
        }
        /// <summary>
        /// Builds the copy through the public constructor, so GraphType starts as Line and is then
        /// overwritten with this object's value. Returns object, so callers cast the result back to
        /// LineChartSettings.
        /// </summary>
        public object Clone()
        {
            // Copies every scalar property, including the inherited Id, DatabaseId, SelectionId,
            // GraphType, GraphSubType and LastDefaultColourIndexUsed; a property added to this
            // class must also be added here, or the clone keeps its default.
            LineChartSettings newLineChartSettings = new()
            {
                AxisNumber = this.AxisNumber,
                DatabaseId = this.DatabaseId,
                EndDate = this.EndDate,
                GraphSubType = this.GraphSubType,
                GraphType = this.GraphType,
                Id = this.Id,
                IncludeThresholdData = this.IncludeThresholdData,
                LastDefaultColourIndexUsed = this.LastDefaultColourIndexUsed,
                SecondaryYAxisMax = this.SecondaryYAxisMax,
                SecondaryYAxisMin = this.SecondaryYAxisMin,
                SelectionId = this.SelectionId,
                StartDate = this.StartDate,
                SummaryFunction = this.SummaryFunction,
                SummaryPeriod = this.SummaryPeriod,
                YAxisMax = this.YAxisMax,
                YAxisMin = this.YAxisMin,
                YAxisInvert = this.YAxisInvert,
                YAxisLog = this.YAxisLog,
                SecondaryYAxisInvert = this.SecondaryYAxisInvert,
                SecondaryYAxisLog = this.SecondaryYAxisLog,
                XAxisTitle = this.XAxisTitle,
                YAxisTitle = this.YAxisTitle,
                SecondaryYAxisTitle = this.SecondaryYAxisTitle,
                MarkerType = this.MarkerType,
                SplitBy = this.SplitBy
            };
            // All nine collections are filled into the clone's own lists rather than assigned, so
            // the clone keeps separate list instances and adds or removes on one do not reach the
            // other.
            newLineChartSettings.LineStyles.AddRange(this.LineStyles);
            newLineChartSettings.Annotations.AddRange(this.Annotations);
            newLineChartSettings.SamplePoints.AddRange(this.SamplePoints);
            newLineChartSettings.SecondarySamplePoints.AddRange(this.SecondarySamplePoints);
            newLineChartSettings.SecondaryVariables.AddRange(this.SecondaryVariables);
            newLineChartSettings.Sites.AddRange(this.Sites);
            newLineChartSettings.Sources.AddRange(this.Sources);
            newLineChartSettings.Variables.AddRange(this.Variables);
            newLineChartSettings.CustomThresholds.AddRange(this.CustomThresholds);
            return newLineChartSettings;
        }
    }
}

/*
 * Holds the settings for building a bar chart: which sample points, variables and sources to plot,
 * the date window, how values are summarised and series are formed, and how the Y axis is titled,
 * bounded and scaled. A dashboard add request embeds it as ChartSettings.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class GenerateBarChartRequest
    {
        public string Category { get; set; }

        public int Id { get; set; }

        public GraphSubType GraphSubType { get; set; }

        public GraphType GraphType { get; set; }

        /// <summary>
        /// SamplePoints, Variables and Sources are settable and have no initializer, so each is
        /// null when not supplied, unlike Annotations.
        /// </summary>
        public ICollection<int> SamplePoints { get; set; }

        /// <summary>
        /// Get-only and created empty, so it is never null and can only be added to, not replaced.
        /// </summary>
        public ICollection<AnnotationRequest> Annotations { get; } = new List<AnnotationRequest>();

        public ICollection<int> Variables { get; set; }

        public ICollection<int> Sources { get; set; }

        /// <summary>
        /// False by default, so bars are not stacked unless requested.
        /// </summary>
        public bool StackBars { get; set; }

        public string SummaryFunction { get; set; }

        public string Series { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string XAxisTitle { get; set; }

        public string YAxisTitle { get; set; }
        
        /// <summary>
        /// The nullable Y-axis fields stay null when no value is given, which is distinct from an
        /// explicit zero or false.
        /// </summary>
        public double? YAxisMax { get; set; }
        
        public double? YAxisMin { get; set; }

        public bool? YAxisInvert { get; set; }

        public bool? YAxisLog { get; set; }
    }
}

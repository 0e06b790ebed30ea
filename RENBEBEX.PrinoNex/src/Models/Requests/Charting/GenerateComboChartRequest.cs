/*
 * Holds the settings for a combo chart that plots some variables as bars and others as lines. Bar
 * and line sample points and variables are kept in separate lists, and each kind has its own
 * Y-axis bounds, inversion and log settings, with a secondary Y-axis title. A dashboard add
 * request embeds it as ChartSettings.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class GenerateComboChartRequest
    {
        #region Properties

        public int Id { get; set; }

        public GraphSubType GraphSubType { get; set; }

        public GraphType GraphType { get; set; }

        /// <summary>
        /// Every list here is get-only and created empty, so none is null and each can only be
        /// filled, not reassigned.
        /// </summary>
        public ICollection<int> BarSamplePoints { get; } = new List<int>();

        public string SummaryFunction { get; set; }

        /// <summary>
        /// SummaryPeriod appears only on the combo request, beside SummaryFunction; both are null
        /// unless set.
        /// </summary>
        public string SummaryPeriod { get; set; }

        public ICollection<int> LineSamplePoints { get; } = new List<int>();

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public ICollection<int> BarVariables { get; } = new List<int>();

        public ICollection<int> LineVariables { get; } = new List<int>();

        public string MarkerType { get; set; }

        public string XAxisTitle { get; set; }

        public string YAxisTitle { get; set; }

        /// <summary>
        /// Title for the second Y axis, alongside YAxisTitle for the first.
        /// </summary>
        public string SecondaryYAxisTitle { get; set; }

        /// <summary>
        /// Bar axis settings are nullable, so null means no value was given rather than zero or
        /// false.
        /// </summary>
        public double? BarYAxisMax { get; set; }

        public double? BarYAxisMin { get; set; }

        public bool? BarYAxisInvert { get; set; }

        public bool? BarYAxisLog { get; set; }

        /// <summary>
        /// Line axis settings mirror the bar ones and are set independently of them.
        /// </summary>
        public double? LineYAxisMax { get; set; }

        public double? LineYAxisMin { get; set; }

        public bool? LineYAxisInvert { get; set; }

        public bool? LineYAxisLog { get; set; }

        public ICollection<AnnotationRequest> Annotations { get; } = new List<AnnotationRequest>();

        #endregion
    }
}

/*
 * Line chart settings with primary and secondary sets of sample point and variable ids, each with
 * its own optional y-axis bounds. It also holds source, site and custom threshold ids, a
 * threshold-data flag, summary function and period strings, and an optional date window.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Charting
{
    public class GenerateLineChartRequest
    {
        public int Id { get; set; }
        public bool IncludeThresholdData { get; set; }
        public GraphSubType GraphSubType { get; set; }
        public GraphType GraphType { get; set; }
        /// <summary>
        /// These collections have setters and no initializer, so any of them is null if the caller
        /// leaves it unset.
        /// </summary>
        public ICollection<int> SamplePoints { get; set; }
        public ICollection<int> SecondarySamplePoints { get; set; }
        public ICollection<int> Variables { get; set; }
        public ICollection<int> SecondaryVariables { get; set; }
        public ICollection<int> Sources { get; set; }
        public ICollection<int> Sites { get; set; }
        public ICollection<int> CustomThresholds { get; set; }
        public string SummaryFunction { get; set; }
        public string SummaryPeriod { get; set; }
        public double? YAxisMax { get; set; }
        public double? YAxisMin { get; set; }
        public double? SecondaryYAxisMax { get; set; }
        public double? SecondaryYAxisMin { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate{ get; set; }

    }
}

/*
 * Carries the options for generating a graph: the graph type and subtype, the chosen ids, summary
 * settings, optional axis limits and an optional time range.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Graphing
{
    public class GenerateGraphRequest
    {
        public string Category { get; set; }
        public int Id { get; set; }
        public bool IncludeThresholdData { get; set; }
        public GraphSubType GraphSubType { get; set; }
        public GraphType GraphType { get; set; }
        /// <summary>
        /// Arrays default to null, so a request that omits one leaves it null rather than empty.
        /// </summary>
        public int[] SamplePoints { get; set; }
        public string Series { get; set; }
        public int[] Sources { get; set; }
        public int[] Sites { get; set; }
        public string SummaryFunction { get; set; }
        public string SummaryPeriod { get; set; }
        public int[] Variables { get; set; }
        public double? YAxisMax { get; set; }
        public double? YAxisMin { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
    }
}

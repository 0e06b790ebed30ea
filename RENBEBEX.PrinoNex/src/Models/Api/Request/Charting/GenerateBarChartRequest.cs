/*
 * Bar chart settings: graph type and subtype, the sample point, variable and source ids to plot, a
 * stacking flag, summary function and series as strings, and an optional start and end.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Charting
{
    public class GenerateBarChartRequest
    {
        public string Category { get; set; }
        public int Id { get; set; }
        public GraphSubType GraphSubType { get; set; }
        public GraphType GraphType { get; set; }
        public ICollection<int> SamplePoints { get; set; }
        public ICollection<int> Variables { get; set; }
        public ICollection<int> Sources { get; set; }
        public bool StackBars { get; set; }
        public string SummaryFunction { get; set; }
        public string Series { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
    }
}

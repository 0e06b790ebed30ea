/*
 * Combo chart settings pairing a bar series with a line series. Each has one sample point id, one
 * variable id and its own optional y-axis bounds, alongside summary function and period strings
 * and an optional start and end date.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Charting
{
    public class GenerateComboChartRequest
    {
        public int Id { get; set; }
        public GraphSubType GraphSubType { get; set; }
        public GraphType GraphType { get; set; }
        public int BarSamplePoint { get; set; }
        public int LineSamplePoint { get; set; }
        public int BarVariable { get; set; }
        public int LineVariable { get; set; }
        public string SummaryFunction { get; set; }
        public string SummaryPeriod { get; set; }
        public double? BarYAxisMax { get; set; }
        public double? BarYAxisMin { get; set; }
        public double? LineYAxisMax { get; set; }
        public double? LineYAxisMin { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }

    }
}

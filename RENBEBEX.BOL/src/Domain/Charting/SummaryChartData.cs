/*
 * Payload for a summary chart: series details, data held as strings, series type text, decimal
 * places, a stack-bars flag and a y axis. The constructor creates both collections, while YAxis
 * starts null.
 */
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class SummaryChartData : BaseChartData
    {
        public SummaryChartData()
        {
            this.SeriesDetails = new List<SeriesDetail>();
            this.Data = new List<String>();
        }
        public int DecimalPlaces { get; set; }
        public ICollection<SeriesDetail> SeriesDetails { get; private set; }
        public ICollection<String> Data { get; private set; }
        public String SeriesType { get; set; }
        public bool StackBars { get; set; }
        public Axis YAxis { get; set; }
    }
}

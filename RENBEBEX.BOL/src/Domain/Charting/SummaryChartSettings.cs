/*
 * Saved settings for a summary chart: sample point, variable, source and site id lists, a date
 * window, a summary function, Category and Series strings, a stack-bars flag, nullable y axis
 * overrides, annotations and axis titles. The constructor creates every collection, and because
 * their setters are private, they cannot be replaced from outside the class.
 */
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;
using RENBEBEX.BOL.Domain.Enums.Graphing;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class SummaryChartSettings : ChartSettings
    {
        public SummaryChartSettings()
        {
            // GraphType and GraphSubType are not set here, so they keep the defaults left by the
            // base constructor.
            this.SamplePoints = new List<int>();
            this.Variables = new List<int>();
            this.Sources = new List<int>();
            this.Sites = new List<int>();
            this.Annotations = new List<Annotation>();
        }

        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public ICollection<int> SamplePoints { get; private set; }
        public ICollection<int> Variables { get; private set; }
        public ICollection<int> Sources { get; private set; }
        public ICollection<int> Sites { get; private set; }
        public string SummaryFunction { get; set; }
        public string Category { get; set; }
        public string Series { get; set; }
        public bool StackBars { get; set; }
        public double? YAxisMin { get; set; }
        public double? YAxisMax { get; set; }
        public bool? YAxisInvert { get; set; }
        public bool? YAxisLog { get; set; }
        public ICollection<Annotation> Annotations { get; private set; }
        public string XAxisTitle { get; set; }
        public string YAxisTitle { get; set; }
    }
}

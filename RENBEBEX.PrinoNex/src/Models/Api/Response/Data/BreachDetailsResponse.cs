/*
 * One breach row: the sample point, variable, threshold and rule names, the data point id, the
 * date, the status, the breach level and the data value as text.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Data
{
    public class BreachDetailsResponse
    {
        public string SamplePointName { get; set; }
        public string VariableName { get; set; }
        public string ThresholdName { get; set; }
        public long DataPointId { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Status is a plain int and BreachLevel is a string, so neither of them is checked against
        /// a set of allowed values here.
        /// </summary>
        public int Status { get; set; }
        public string BreachLevel { get; set; }
        public string DataValue { get; set; }
        public string ThresholdRuleName { get;  set; }
    }
}

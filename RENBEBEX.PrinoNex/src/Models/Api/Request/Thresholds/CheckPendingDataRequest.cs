/*
 * Carries the parts of one data value, from sample point, variable and source to value and date.
 * Every member is nullable, so any part can be left out.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Thresholds
{
    public class CheckPendingDataRequest
    {
        public int? SamplePointId { get; set; }
        public int? VariableId { get; set; }
        public int? DataSourceId { get; set; }
        public int? SampleTypeId { get; set; }
        public string DataQualifier { get; set; }
        /// <summary>
        /// The value comes both as a number and as the text it was given as.
        /// </summary>
        public double? ConvertedValue { get; set; }
        public string OriginalValue { get; set; }
        public DateTime? Date { get; set; }
    }
}

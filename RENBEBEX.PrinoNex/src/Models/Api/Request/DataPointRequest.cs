/*
 * Carries the editable fields of a single data point sent to the API, and also defines a generic
 * wrapper that holds one value of any type.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request
{
    public class DataPointRequest
    {
        public long Id { get; set; }
        public string Value { get; set; }
        public string Comments { get; set; }
        public DateTime? AnalysisDate { get; set; }
        public double? Uncertainty { get; set; }
        public double? DetectionLimit { get; set; }
        public string TestMethod { get; set; }
        public string DataQualifier { get; set; }
        public string Udf1 { get; set; }
        public string Udf2 { get; set; }
        public string Udf3 { get; set; }
        public string Udf4 { get; set; }
        public string Udf5 { get; set; }
        /// <summary>
        /// Unlike the measurement fields above, the location coordinates are not nullable, so a
        /// coordinate that is never set reads as 0.0 rather than null.
        /// </summary>
        public double LocationX { get; set; }
        public double LocationY { get; set; }
        public double LocationZ { get; set; }
    }

    /// <summary>
    /// Wraps one value of any type in a Value property, so a request body can carry a lone value of
    /// that type.
    /// </summary>
    public class PartialValueRequest<TValue>
    {
        public TValue Value { get; set; }
    }
}

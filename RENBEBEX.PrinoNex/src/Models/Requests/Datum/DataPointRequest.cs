/*
 * Carries an edit of one data point: its id, the value as a string, comments, analysis details,
 * five Udf strings, an X/Y/Z location and a flag telling whether the value changed.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Requests.Datum
{
    public class DataPointRequest
    {
        public long Id { get; set; }

        public string Value { get; set; }

        public string Comments { get; set; }

        /// <summary>
        /// The analysis date, uncertainty and detection limit are nullable, so null stands for no
        /// value.
        /// </summary>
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
        /// Location values are non-nullable doubles and read as zero when not sent.
        /// </summary>
        public double LocationX { get; set; }

        public double LocationY { get; set; }

        public double LocationZ { get; set; }

        /// <summary>
        /// False by default, marking the value as unchanged unless set.
        /// </summary>
        public bool ValueWasUpdated { get; set; }
    }
}

/*
 * Holds validation inputs for one sample point and variable pair: an int variable type, optional
 * physical and expected ranges, the last and next readings, and an optional decimal places count.
 */
namespace RENBEBEX.DAL.Results.Datums
{
    public class VariableValidationRulesResult
    {
        public int lSamplePointId { get; set; }

        public int lVariableId { get; set; }

        public int iVariableType { get; set; }

        /// <summary>
        /// Each bound is nullable on its own, so a null min or max leaves that side of the range
        /// without a value.
        /// </summary>
        public double? dPhysicalMin { get; set; }

        public double? dPhysicalMax { get; set; }

        /// <summary>
        /// Each reading comes as a double, a string and a date, all nullable, so any one may be
        /// missing while the others are set.
        /// </summary>
        public double? dLastReading { get; set; }

        public string? sLastReading { get; set; }

        public DateTime? dtLastReading { get; set; }

        public double? dNextReading { get; set; }

        public string? sNextReading { get; set; }

        public DateTime? dtNextReading { get; set; }

        public double? dMinExpected { get; set; }

        public double? dMaxExpected { get; set; }

        /// <summary>
        /// Nullable int, so a missing count is null rather than 0.
        /// </summary>
        public int? lDecimalPlaces { get; set; }

    }
}

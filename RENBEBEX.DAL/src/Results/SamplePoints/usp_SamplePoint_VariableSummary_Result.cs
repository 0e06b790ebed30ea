/*
 * Holds a summary for one sample point and variable: location, reading and breach counts, max, min
 * and average, the last reading as a string, a decimal sum, unit, sample point and group names,
 * the highest importance level and three trend flags.
 */
namespace RENBEBEX.DAL.Results.SamplePoints
{
    public class usp_SamplePoint_VariableSummary_Result
    {
        /// <summary>
        /// Every numeric member is nullable, so rows with missing statistics keep nulls rather than
        /// zero.
        /// </summary>
        public int? lSamplePointId { get; set; }
        public double? dLocationX { get; set; }
        public double? dLocationY { get; set; }
        public double? dLocationZ { get; set; }
        public int? lVariableId { get; set; }
        public int? ReadingCount { get; set; }
        public int? BreachCount { get; set; }
        public double? MaxReading { get; set; }
        public double? MinReading { get; set; }
        public double? AvgReading { get; set; }
        public string LastReading { get; set; }
        /// <summary>
        /// Declared as decimal rather than double like the other statistics, so arithmetic with
        /// MaxReading or AvgReading needs an explicit cast.
        /// </summary>
        public decimal? SumReadings { get; set; }
        public int? lUnitId { get; set; }
        public string sSamplePointName { get; set; }
        public string sSamplePointShortName { get; set; }
        public int? lSamplePointGroupId { get; set; }
        public string SamplePointGroupName { get; set; }
        public int? lHighestImportanceLevel { get; set; }
        /// <summary>
        /// These three flags are non-nullable and default to false.
        /// </summary>
        public bool bUpwardTrend { get; set; }
        public bool bDownwardTrend { get; set; }
        public bool bRSquaredBelowThreshold { get; set; }
    }
}

/*
 * Holds one sample point's summary for a variable: reading and breach counts, average, minimum,
 * maximum and last reading, highest importance level, coordinate and group.
 */
namespace RENBEBEX.BOL.ClientData.SitesSamplePoints
{
    public class SamplePointWithVariableSummary
    {
        public int? HighestImportanceLevel { get; set; }
        public int SamplePointId { get; set; }
        public string SamplePointName { get; set; }
        public int? VariableId { get; set; }
        public int? UnitId { get; set; }
        public double? AvgReading { get; set; }
        public int? NumberOfBreaches { get; set; }
        public int? NumberOfReadings { get; set; }
        /// <summary>
        /// The last reading is kept as text, while the other reading statistics are nullable
        /// doubles.
        /// </summary>
        public string LastReading { get; set; }
        public double? MaxReading { get; set; }
        public double? MinReading { get; set; }
        public Coordinate Coordinate { get; set; }
        public int? SamplePointGroupId { get; set; }
        public string SamplePointGroupName { get; set; }
    }
}

/*
 * Summarises readings of one variable at one sample point: average, min, max, last reading, counts
 * of readings and breaches, trend, and the point's location and group.
 */
using RENBEBEX.BOL.Domain.Enums.Mapping;
using RENBEBEX.BOL.Domain.Mapping;

namespace RENBEBEX.BOL.Domain.SamplePoints
{
    public class SamplePointWithVariableSummary
    {
        public int? HighestImportanceLevel { get; set; }

        public int SamplePointId { get; set; }

        public string? SamplePointName { get; set; }

        public string? SamplePointShortName { get; set; }

        public int? VariableId { get; set; }

        public int? UnitId { get; set; }

        public double? AvgReading { get; set; }

        public int? NumberOfBreaches { get; set; }

        public int? NumberOfReadings { get; set; }

        public string? LastReading { get; set; }

        public double? MaxReading { get; set; }

        public double? MinReading { get; set; }

        /// <summary>
        /// Declared non-null but starts as null through default!, so it must be set before use.
        /// </summary>
        public Location Coordinate { get; set; } = default!;

        public int? SamplePointGroupId { get; set; }

        public string? SamplePointGroupName { get; set; }

        public bool IsDataCorrelated { get; set; }

        public DataTrend DataTrend { get; set; }

        /// <summary>
        /// Uses decimal, unlike the double average and extremes.
        /// </summary>
        public decimal? SumReadings { get; set; }
    }
}

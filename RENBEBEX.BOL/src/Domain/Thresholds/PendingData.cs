/*
 * Holds one incoming reading, keeping both the original text value and a converted number, with
 * its sample point, variable, source, sample type, qualifier and date, all nullable.
 */
namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class PendingData
    {
        public int? SamplePointId { get; set; }

        public int? VariableId { get; set; }

        public int? DataSourceId { get; set; }

        public int? SampleTypeId { get; set; }

        public string? DataQualifier { get; set; }

        public double? ConvertedValue { get; set; }

        public string? OriginalValue { get; set; }

        public DateTime? Date { get; set; }
    }
}

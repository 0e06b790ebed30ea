/*
 * Describes one pending data point, in which every field is optional and the value comes both
 * converted and as its original text.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Thresholds;

public class CheckPendingDataRequest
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

/*
 * One dated reading of a variable, with its value kept as text and linked by id to a source,
 * sample type and sample point.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Mapping;
public class DataPointSummaryResponse
{
    public int VariableId { get; set; }
    public DateTime Date { get; set; }
    public string? Value { get; set; }
    public int SourceId { get; set; }
    public int SampleTypeId { get; set; }
    public int SamplePointId { get; set; }
}

/*
 * Holds frequency values for an aggregate. The start id and start text are nullable, so a row
 * without a start keeps them null, while sFrequency starts empty.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class AggregateFrequencyResult
{
    public byte yFreq { get; set; }
    public int lFrequencyId { get; set; }
    public int? lStartId { get; set; }
    public string? sStart { get; set; }
    public string sFrequency { get; set; } = string.Empty;
}

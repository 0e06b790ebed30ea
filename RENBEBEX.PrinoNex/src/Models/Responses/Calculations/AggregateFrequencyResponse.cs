namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

/// <summary>
/// An aggregate frequency as sent to the browser: mapped by matching names from
/// BOL.Domain.Calculations.AggregateFrequency (AggregatesProfile), with its start choices as Id/Name pairs.
/// </summary>
public class AggregateFrequencyResponse
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public ICollection<KeyValuePair<int, string>> Starts { get; } = new List<KeyValuePair<int, string>>();
}

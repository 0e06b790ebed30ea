/*
 * Carries a variable suite's names, comment, sample type id and member variable ids.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Variables;

public class VariableSuiteRequest
{
    public int Id { get; set; }
    public string LongName { get; set; }
    public string ShortName { get; set; }
    public string Comment { get; set; }
    public int SampleTypeId { get; set; }
    /// <summary>
    /// Pairs rather than a dictionary, so a key may repeat.
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; set; }
    public bool UpdateSelections { get; set; }
    /// <summary>
    /// Get-only and created empty, so callers add ids rather than replace the list.
    /// </summary>
    public ICollection<int> VariableIds { get; } = new List<int>();
}

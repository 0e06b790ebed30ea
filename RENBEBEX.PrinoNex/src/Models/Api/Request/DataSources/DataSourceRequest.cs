/*
 * Holds a data source's fields as settable properties. The nullable members stay null when omitted
 * instead of taking 0 or false.
 */
using RENBEBEX.PrinoNex.Models.Api.Request.Aliases;

namespace RENBEBEX.PrinoNex.Models.Api.Request.DataSources;

public class DataSourceRequest
{
    /// <summary>
    /// Null when unset, so a missing id can be told apart from a real id of 0.
    /// </summary>
    public int? Id { get; set; }
    public string Name { get; set; }
    public int? ContactId { get; set; }
    public string Description { get; set; }
    public string Comment { get; set; }
    public bool? ShowInMpField { get; set; }
    public IEnumerable<int> DocumentIds { get; set; }
    /// <summary>
    /// A sequence of pairs, not a dictionary, so the same key can appear more than once.
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>> DataSourceFamilies { get; set; }
    public IEnumerable<AliasRequest> Aliases { get; set; }
    public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; set; }
    /// <summary>
    /// A plain bool, so an omitted value reads false.
    /// </summary>
    public bool UpdateSelections { get; set; }
}

/*
 * Holds one alias: its name, optional importer, object name and filter fields, where a null filter
 * id means no value was given.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Responses.Aliases;

public class AliasResponse
{
    public int Id { get; set; }
    public string Name { get; set; }
    public int? ImporterId { get; set; }
    public string ImporterName { get; set; }
    public string ObjectName { get; set; }
    public int? FilterSamplePointId { get; set; }
    public int? FilterVariableId { get; set; }
    public int? FilterDataSourceId { get; set; }
    public int? FilterSampleTypeId { get; set; }
    public int? FilterDataQualifierId { get; set; }
    public string FilterTestMethod { get; set; }
    /// <summary>
    /// A list of pairs rather than a dictionary, so keys may repeat; the property is get-only,
    /// starts empty and is filled by adding to it.
    /// </summary>
    public ICollection<KeyValuePair<int, string>> FilterUserDefinedValues { get; } = new List<KeyValuePair<int, string>>();
}

/*
 * Describes a name alias for an object, tied to an optional importer and narrowed by optional
 * filters on sample point, variable, data source, sample type, data qualifier, test method and
 * user-defined values.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.Aliases;

public class Alias
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public int? ImporterId { get; set; }
    public string? ImporterName { get; set; }
    public bool IsDeleted { get; set; }
    public string? ObjectName { get; set; }

    public int ObjectId { get; set; }
    public int? FilterSamplePointId { get; set; }
    public int? FilterVariableId { get; set; }
    public int? FilterDataSourceId { get; set; }
    public int? FilterSampleTypeId { get; set; }
    public int? FilterDataQualifierId { get; set; }
    public string? FilterTestMethod { get; set; }
    public ICollection<KeyValuePair<int, string>> FilterUserDefinedValues { get; } = [];

    /// <summary>
    /// Builds a colon-separated key from the name, importer and every filter, with nulls written as
    /// empty; Name 'pH', ImporterId 3, FilterVariableId 7 and nothing else gives 'pH:3::7:::::'.
    /// User-defined values add only their Value, so their int keys, like Id and ObjectId, play no
    /// part.
    /// </summary>
    public override string ToString()
    {
        return $"{Name}:{ImporterId}:{FilterSamplePointId}:{FilterVariableId}:{FilterDataSourceId}:{FilterSampleTypeId}:{FilterDataQualifierId}:{FilterTestMethod}:{string.Join(":", FilterUserDefinedValues.Select(x => x.Value))}";
    }
}

/*
 * Carries an alias name with its target object id and type, optional alias id, importer and filter
 * values as flat fields. Unlike Alias, the user-defined filters come as five separate nullable
 * strings rather than a keyed collection.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.Aliases;

public class AliasCheck
{
    public string Alias { get; set; } = string.Empty;
    public int? AliasId { get; set; }
    public int ObjectId { get; set; }
    public ObjectType ObjectType { get; set; }    
    public int? ImporterId { get; set; }
    public int? FilterSamplePointId { get; set; }
    public int? FilterVariableId { get; set; }
    public int? FilterDataSourceId { get; set; }
    public int? FilterSampleTypeId { get; set; }
    public int? FilterDataQualifierId { get; set; }
    public string? FilterTestMethod { get; set; }
    public string? FilterUDF1 { get; set; }
    public string? FilterUDF2 { get; set; }
    public string? FilterUDF3 { get; set; }
    public string? FilterUDF4 { get; set; }
    public string? FilterUDF5 { get; set; }
}

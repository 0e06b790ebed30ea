/*
 * Holds one alias row whose sample point, variable, data source, sample type, data qualifier and
 * auto import ids are each optional, plus update details and deleted and unmatched flags.
 */
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Aliases;

public class MultiColumnAliasResponse
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public int? SamplePointId { get; set; }
    public int? VariableId { get; set; }
    public int? DataSourceId { get; set; }
    public int? SampleTypeId { get; set; }
    public int? DataQualifierId { get; set; }
    public int? AutoImportId { get; set; }
    public UpdateInformationResponse UpdateInfo { get; set; }
    public bool IsDeleted { get; set; }
    public bool IsUnmatchedEntry { get; set; }
}

/*
 * Maps a name to an optional mix of sample point, variable, data source, sample type and data
 * qualifier, optionally tied to an auto import, with who last updated it and when. IsDeleted and
 * IsUnmatchedEntry are separate flags.
 */
namespace RENBEBEX.BOL.Domain.Aliases;

public class MultiColumnAlias
{
    public int Id { get; set; }

    public string Name { get; set; } = string.Empty;

    public int? SamplePointId { get; set; }

    public int? VariableId { get; set; }

    public int? DataSourceId { get; set; }

    public int? SampleTypeId { get; set; }

    public int? DataQualifierId { get; set; }

    public int? AutoImportId { get; set; }

    public int? UpdateUserId { get; set; }

    public string? UpdateUsername { get; set; }

    public DateTime? UpdateDate { get; set; }

    public bool IsDeleted { get; set; } 

    public bool IsUnmatchedEntry { get; set; }
}

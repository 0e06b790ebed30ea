/*
 * Carries one conflict row in which lAliasId is the only nullable int, so a missing value there
 * reads as null while the other ints default to 0.
 */
namespace RENBEBEX.DAL.Results.Aliases;
#pragma warning disable CS1591

public class AliasConflictResult
{
    public int? lAliasId { get; set; }
    public int lObjectTypeId { get; set; }
    public int lObjectId { get; set; }
    public bool bAlias { get; set; }
    public string? sObjectName { get; set; }
}

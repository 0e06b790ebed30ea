/*
 * Pairs an int lAliasMappingColumnId with an sColumn string that starts empty rather than null.
 */
namespace RENBEBEX.DAL.Results.Aliases;
#pragma warning disable CS1591
public class AliasColumnResult
{
    public int lAliasMappingColumnId { get; set; }
    public string sColumn { get; set; } = string.Empty;
}

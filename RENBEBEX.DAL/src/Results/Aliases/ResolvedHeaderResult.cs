/*
 * Holds a header id, its sHeader text, an int bDeleted value and an optional lAliasId.
 */
namespace RENBEBEX.DAL.Results.Aliases;
#pragma warning disable CS1591

public class ResolvedHeaderResult
{
    public int lHeaderId { get; set; }
    public string sHeader { get; set; } = string.Empty;
    /// <summary>
    /// Typed int, not bool, so it must be tested numerically, for example bDeleted != 0.
    /// </summary>
    public int bDeleted { get; set; }
    public int? lAliasId { get; set; }
}

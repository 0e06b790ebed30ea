/*
 * Pairs an int lHeaderId with an sHeaderName string that starts empty rather than null.
 */
namespace RENBEBEX.DAL.Results.Aliases;
#pragma warning disable CS1591
public class AliasHeaderResult
{
    public int lHeaderId { get; set; }
    public string sHeaderName { get; set; } = string.Empty;
}

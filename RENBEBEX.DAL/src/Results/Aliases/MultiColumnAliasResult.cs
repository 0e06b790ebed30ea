/*
 * Holds one multi-column alias mapping. Each of five nullable ids is followed by its own bResolve
 * bool, and these are followed by an alias string, optional audit values and two state flags.
 */
namespace RENBEBEX.DAL.Results.Aliases;
#pragma warning disable CS1591
public class MultiColumnAliasResult
{
    public int lAliasMappingID { get; set; }
    /// <summary>
    /// Each id and its bResolve flag are separate members, and nothing here ties them together, so
    /// a null id can sit beside a true flag.
    /// </summary>
    public int? lSamplePointID { get; set; }
    public bool bResolveSamplePoint { get; set; }
    public int? lVariableID { get; set; }
    public bool bResolveVariable { get; set; }
    public int? lSourceID { get; set; }
    public bool bResolveSource { get; set; }
    public int? lSampleTypeID { get; set; }
    public bool bResolveSampleType { get; set; }
    public int? lDataQualifierID { get; set; }
    public bool bResolveDataQualifier { get; set; }
    /// <summary>
    /// Starts empty rather than null.
    /// </summary>
    public string sAlias { get; set; } = string.Empty;
    public int? lAutoImportID { get; set; }
    public int? lUpdateUserID { get; set; }
    /// <summary>
    /// Nullable, so a row with no update date reads null rather than DateTime.MinValue.
    /// </summary>
    public DateTime? dtUpdate { get; set; }
    public bool bDeleted { get; set; }
    public bool bUnmatchedEntry { get; set; }
}

namespace RENBEBEX.DAL.Results.Exporting;
#pragma warning disable CS1591
/// <summary>
/// Holds one export definition: ids, key and name, a limit character, output and header options, an
/// icon, an sStoredProcedure string, an extension, a quote string and a grouping value. Every
/// string starts empty rather than null.
/// </summary>
public class CustomExportResult
{
    public int lCustomExportID { get; set; }
    public int? lExportID { get; set; }
    public string sExportKey { get; set; } = string.Empty;
    public string sExportName { get; set; } = string.Empty;
    /// <summary>
    /// Typed char despite its s prefix, and it defaults to a single space, so an unset value is ' '
    /// rather than '\0'.
    /// </summary>
    public char sLimitChar { get; set; } = ' ';
    /// <summary>
    /// Nullable bool, so null stays distinct from false.
    /// </summary>
    public bool? bOutputToApplication { get; set; }
    public string sIcon { get; set; } = string.Empty;
    public string sStoredProcedure { get; set; } = string.Empty;
    public string sExportExtension { get; set; } = string.Empty;
    public string sDoubleQuote { get; set; } = string.Empty;
    public bool bIncludeHeader { get; set; }
    public bool bRawOutput { get; set; }
    /// <summary>
    /// Nullable, so an export without a parent reads null.
    /// </summary>
    public int? lParentExportId { get; set; }
    public int Grouping { get; set; }
    public bool bAllowOptionsHeaderOverride { get; set; }
}

/*
 * An incoming email summarised with its rule-matching outcome: counts of matched and failed rules,
 * an optional string of matched rules, and an optional attached file.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Emails;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class IncomingEmailRuleMatchResult {
    public int lIncomingEmailID { get; set; }

    public DateTime dtReceived { get; set; }

    /// <summary>
    /// sSender and sSubject have no default or required modifier, so they are null until set.
    /// </summary>
    public string sSender { get; set; }

    public string sSubject { get; set; }

    public bool bHTMLEmail { get; set; }

    public bool bProcessed { get; set; }

    public string? sFileName { get; set; }

    public int? lEmbeddedFileID { get; set; }

    public int lNumberOfMatchedRules { get; set; }

    public int lNumberOfFailedRules { get; set; }

    public string? MatchedRules { get; set; }
}

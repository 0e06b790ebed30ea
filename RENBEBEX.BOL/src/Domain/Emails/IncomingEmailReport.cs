/*
 * Summarises one received email and the outcome of rule matching against it.
 */
namespace RENBEBEX.BOL.Domain.Emails;
public class IncomingEmailReport
{
    public int Id { get; set; }

    public DateTime? Received { get; set; }

    public string? Sender { get; set; }

    public string? Subject { get; set; }

    public bool IsHTMLEmail { get; set; }

    public string? Body { get; set; }

    public bool IsProcessed { get; set; }

    public string? Uid { get; set; }

    /// <summary>
    /// True as soon as one rule matched, whatever failed.
    /// </summary>
    public bool MatchesRules => NumberOfMatchedRules > 0;

    public int NumberOfMatchedRules { get; set; }

    public int NumberOfFailedRules { get; set; }

    public ICollection<KeyValuePair<int, string>> Attachments { get; } = [];

    public ICollection<string> MatchedRules { get; } = [];

    /// <summary>
    /// Needs at least one matched rule, no failed rule and at least one attachment; 2 matched, 0
    /// failed and no attachments gives false.
    /// </summary>
    public bool IsSuccessful => NumberOfMatchedRules > 0 && NumberOfFailedRules == 0 && Attachments.Any();
}

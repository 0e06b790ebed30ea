/*
 * Carries one incoming email with its sender, subject, body and status flags, plus a rule-match
 * count, the names of matched rules and attachments held as integer-string pairs.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Emails;

public class EmailImporterIncomingEmailResponse
{
	public int Id { get; set; }

	public DateTime? Received { get; set; }

	public string Sender { get; set; }

	public string Subject { get; set; }

	public bool IsHTMLEmail { get; set; }

	public string Body { get; set; }

	public bool IsProcessed { get; set; }

    public string Uid { get; set; }

    public int NumberOfMatchedRules { get; set; }
    public bool MatchesRules { get; set; }
    public bool IsSuccessful { get; set; }
    /// <summary>
    /// Attachments and MatchedRules are get-only and start as empty lists, so callers add to them
    /// rather than assign them. NumberOfMatchedRules and MatchesRules are set separately, and
    /// nothing in the class keeps them in step with MatchedRules.
    /// </summary>
    public ICollection<KeyValuePair<int,string>> Attachments { get; } = new List<KeyValuePair<int,string>>();
    public ICollection<string> MatchedRules { get; } = new List<string>();
}

/*
 * Describes one received email for the importer: sender, subject, body and format flag, processing
 * state and the rules it matched. Attachments and MatchedRules are created empty and filled by
 * adding. NumberOfMatchedRules and MatchesRules are separate settable values, not derived from
 * MatchedRules.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Emails
{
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

        public ICollection<KeyValuePair<int, string>> Attachments { get; } = new List<KeyValuePair<int, string>>();

        public ICollection<string> MatchedRules { get; } = new List<string>();

        public bool MatchesRules { get; set; }

        public bool IsSuccessful { get; set; }
    }
}

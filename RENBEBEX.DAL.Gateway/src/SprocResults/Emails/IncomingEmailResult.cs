/*
 * Row for a received email with sender, subject, HTML and processed flags, an optional embedded
 * file id, and counts of matched and failed rules. MatchedRules holds the matched rules as one
 * string.
 */
using System;

namespace RENBEBEX.DAL.Gateway.SprocResults.Emails
{
    public class IncomingEmailResult
    {
        public int lIncomingEmailID { get; set; }
        public DateTime dtReceived { get; set; }
        public string sSender { get; set; }
        public string sSubject { get; set; }
        public bool bHTMLEmail { get; set; }
        public bool bProcessed { get; set; }
        public string sFileName { get; set; }
        public int? lEmbeddedFileID { get; set; }
        public int lNumberOfMatchedRules { get; set; }
        public int lNumberOfFailedRules { get; set; }
        public string MatchedRules { get; set; }
    }
}

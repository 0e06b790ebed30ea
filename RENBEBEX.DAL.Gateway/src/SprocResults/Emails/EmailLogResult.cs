/*
 * Row of the email processor log, holding the action taken and its time, the rule name, sender and
 * subject, and any error. The rule, error, incoming email, attachment and embedded file ids are
 * nullable, so an entry need not point at any of them and readers must check for null.
 */
using System;

namespace RENBEBEX.DAL.Gateway.SprocResults.Emails
{
    public class EmailLogResult
    {
        public DateTime dtCreated  { get; set; }
        public int lEmailProcessorActionId  { get; set; }
        public int lEmailProcessorLogId  { get; set; }
        public int? lEmailRuleID  { get; set; }
        public int? lErrorNumber  { get; set; }
        public int? lIncomingEmailId  { get; set; }
        public int? lIncomingEmailAttachmentId { get; set; }
        public string sErrorDescription  { get; set; }
        public string sAction  { get; set; }
        public int? lEmbeddedFileId  { get; set; }
        public string sFileName  { get; set; }
        public string sRuleName  { get; set; }
        public string sSender { get; set; }
        public string sSubject  { get; set; }
    }
}

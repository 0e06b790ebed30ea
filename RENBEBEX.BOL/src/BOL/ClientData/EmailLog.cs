/*
 * Plain data holder for one email processor log entry: its identifiers, creation time (also held
 * as a ready-made string), error number and text, message subject, sender and file name, plus rule
 * name, action text and an attachment count.
 */
using System;

namespace BOL.ClientData
{
    public class EmailLog
    {
        public int lEmailProcessorLogID { get; set; }
        public DateTime dtCreated { get; set; }
        public string dtCreatedString { get; set; }
        public int lEmailProcessorActionID { get; set; }
        /// <summary>
        /// These three IDs and the error number are nullable, so a log entry can exist without any
        /// of them.
        /// </summary>
        public int? lIncomingEmailID { get; set; }
        public int? lEmailRuleID { get; set; }
        public int? lIncomingEmailAttachmentID { get; set; }
        public int? lErrorNumber { get; set; }
        public string sErrorDescription { get; set; }
        public string sSubject { get; set; }
        public string sSender { get; set; }
        public string sFileName { get; set; }

        public string sRuleName { get; set; }
        public string sAction { get; set; }

        public int AttachmentCount { get; set; }
    }
}

/*
 * Plain settable record for one email-processor log entry: creation time, action, optional email,
 * rule and attachment IDs, error number and text, subject, sender, file and rule names, and an
 * attachment count.
 */
using System;
using System.Globalization;

namespace RENBEBEX.BOL.ClientData.Emails
{
    public class EmailLog
    {
        public int lEmailProcessorLogID { get; set; }
        public DateTime dtCreated { get; set; }
        /// <summary>
        /// Read-only text form of dtCreated, formatted with the current culture on every read, so
        /// the same entry can render differently under different cultures.
        /// </summary>
        public string dtCreatedString
        {
            get
            {
                return dtCreated.ToString(CultureInfo.CurrentCulture);
            }
        }
        public int lEmailProcessorActionID { get; set; }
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

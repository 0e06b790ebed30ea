/*
 * Carries one incoming email: its stored fields, rule-matching results (count, flag, matched rule
 * names), a success flag and its attachment names.
 */
using System;
using System.Collections.Generic;
using System.Web;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.ClientData.EmailProcessor
{
    public class IncomingEmail
    {
        public int lIncomingEmailID { get; set; }
        public DateTime? dtReceived { get; set; }
        public string sSender { get; set; }
        public string sSubject { get; set; }
        public bool bHTMLEmail { get; set; }
        public string sBody { get; set; }
        public bool bProcessed { get; set; }
        public string sUid { get; set; }
        public int lNumberOfMatchedRules { get; set; }
        public bool bMatchesRules { get; set; }
        public bool bSuccessStatus { get; set; }
        public IEnumerable<string> Attachments { get; set; }
        public IEnumerable<string> MatchedRules { get; set; }

        public IncomingEmail()
        {
        }

        /// <summary>
        /// Fills only the fields held on the entity. sUid, the match fields, bSuccessStatus,
        /// Attachments and MatchedRules keep their defaults, so both sequences are null until
        /// assigned.
        /// </summary>
        public IncomingEmail(tblIncomingEmail e) // DB Entity here is used to create BOL Object
        {
            // Convert.ToInt32 narrows the entity's ID to int. A numeric value outside the int
            // range throws OverflowException instead of wrapping.
            this.lIncomingEmailID = Convert.ToInt32(e.lIncomingEmailID);
            this.dtReceived = e.dtReceived;
            this.sSender = e.sSender;
            this.sSubject = e.sSubject;
            this.bHTMLEmail = e.bHTMLEmail;
            this.sBody = e.sBody;
            this.bProcessed = e.bProcessed;
        }
    }
}

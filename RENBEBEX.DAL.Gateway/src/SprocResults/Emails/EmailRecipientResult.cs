/*
 * Row for one email recipient: address and contact, status and attempt values stored as bytes, the
 * time of the last attempt if there was one, and a message.
 */
using System;

namespace RENBEBEX.DAL.Gateway.SprocResults.Emails
{
    public class EmailRecipientResult
    {
        public string sEmail { get; set; }
        public string sContact { get; set; }
        public byte yStatus { get; set; }
        public byte yAttempt { get; set; }
        public DateTime? dtLastAttempt { get; set; }
        public string sMessage { get; set; }
        public int lEmailRecipientID { get; set; }
        public int lContactID { get; set; }
    }
}

/*
 * Groups an incoming email record with its attachments, each pairing an embedded file with an
 * incoming ID.
 */
using System.Collections.Generic;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL
{
    public class Email
    {
        public tblIncomingEmail EmailDetails { get; set; }
        public List<IncomingEmbeddedEmail> Attachments { get; set; }
    }
    public class IncomingEmbeddedEmail
    {
        public int incomingId { get; set; }
        public tblEmbeddedFile EmbeddedFile { get; set; }
    }
}

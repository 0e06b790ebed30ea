/*
 * Groups an incoming email record with its attachments, each attachment pairing an incoming ID
 * with an embedded file record.
 */
using System.Collections.Generic;

namespace MPServiceCommon.DataObjects
{
    public class IncomingEmbeddedEmail
    {
        public int incomingId { get; set; }
        public tblEmbeddedFile EmbeddedFile { get; set; }
    }
    public class Email
    {
        public tblIncomingEmail EmailDetails { get; set; }
        public List<IncomingEmbeddedEmail> Attachments { get; set; }
    }
}

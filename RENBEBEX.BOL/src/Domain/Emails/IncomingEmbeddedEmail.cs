/*
 * Pairs an incoming email id with an optional tblEmbeddedFile record from the gateway namespace.
 */
using DAL = RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.Domain.Emails;

public class IncomingEmbeddedEmail
{
    public int incomingId { get; set; }
    public DAL.tblEmbeddedFile? EmbeddedFile { get; set; }
}

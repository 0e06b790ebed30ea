/*
 * Holds one incoming email record together with its embedded email attachments.
 */
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.Domain.Emails;

public class LegacyEmail
{
    public tblIncomingEmail             EmailDetails     { get; set; }
    public List<IncomingEmbeddedEmail> Attachments       { get; set; }
}

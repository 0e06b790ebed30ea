/*
 * Mail retrieval protocol: POP as 0, IMAP as 1.
 */
namespace RENBEBEX.BOL.Domain.Enums.Emails;

public enum IncomingProtocol
{
    POP = 0,
    IMAP = 1
}

/*
 * Selects the incoming mail protocol, with POP as 0, the default value.
 */
namespace RENBEBEX.BOL.Enums {
    public enum EmailIncomingProtocol {
        POP = 0,
        IMAP = 1
    }
}

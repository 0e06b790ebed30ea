/*
 * Numbers the transport encryption choices: none 0, SSL 1 and TLS 2.
 */
namespace RENBEBEX.BOL.Enums {
    public enum EmailEncryptionType {
        None = 0,
        SSL = 1,
        TLS = 2
    }
}

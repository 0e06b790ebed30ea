/*
 * Mail encryption modes; NotEncrypted equals None (0) and TLSOrSSL equals TLS (2).
 */
namespace RENBEBEX.BOL.Domain.Enums.Emails;

public enum EmailEncryption
{
    None = 0,
    SSL = 1,
    TLS = 2,
    NotEncrypted = None,
    TLSOrSSL = TLS,
}

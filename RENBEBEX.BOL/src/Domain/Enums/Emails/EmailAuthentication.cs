/*
 * Mail server sign-in modes, explicit 0–3, with None as 0.
 */
namespace RENBEBEX.BOL.Domain.Enums.Emails;

public enum EmailAuthentication
{
    None = 0,
    PlainText = 1,
    NTML = 2,
    ExchangeOnline = 3
}

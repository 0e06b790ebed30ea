/*
 * Declares conversion of raw EML bytes and a message uid into an IncomingEmail.
 */
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.BOL.Interfaces.Services.Emails;

public interface ILimilabsMailConverter
{
    IncomingEmail Convert(string uid, byte[] eml);
}

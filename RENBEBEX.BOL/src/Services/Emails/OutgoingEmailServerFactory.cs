/*
 * Picks the outgoing mail sender for an account, using an Exchange Online service when its
 * outgoing authentication asks for it and an SMTP service otherwise.
 */
using BOLInterfaces = RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;

namespace RENBEBEX.BOL.Services.Emails
{
    public class OutgoingEmailServerFactory : BOLInterfaces.Services.Emails.IOutgoingEmailServerFactory
    {
        public BOLInterfaces.Services.Emails.Protocols.IOutgoingEmailServer GetServer(AccountSettings settings)
        {
            // A null authentication or any other value falls through to SMTP, and each call
            // returns a new service instance.
            if (settings.OutgoingAuthentication.HasValue && settings.OutgoingAuthentication.Value == EmailAuthentication.ExchangeOnline)
                return new Protocols.ExchangeOnlineService();
            return new Protocols.SMTPService();
        }
    }
}

/*
 * Picks the incoming mail server implementation for an account. Exchange Online authentication
 * takes priority over the protocol setting; otherwise protocol 0 gives a POP3 service and 1 gives
 * an IMAP service, each with its own new LimilabsMailConverter.
 */
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Interfaces.Services.Emails;
using RENBEBEX.BOL.Interfaces.Services.Emails.Protocols;
using System;
using RENBEBEX.BOL.Services.Emails.Protocols;

namespace RENBEBEX.BOL.Services.Emails
{
    [RegisterInService]
    public class IncomingEmailServerFactory : IIncomingEmailServerFactory
    {
        public IIncomingEmailServer GetServer(AccountSettings settings)
        {
            if (settings.IncomingAuthentication == EmailAuthentication.ExchangeOnline)
            {
                return new ExchangeOnlineService();
            }
            switch (settings.IncomingProtocol)
            {
                case 0:
                    return new Pop3Service(new LimilabsMailConverter());
                case 1:
                    return new ImapService(new LimilabsMailConverter());
            }
            // Any other protocol value throws NotImplementedException, which the settings tester
            // reports as its incoming failure message.
            throw new NotImplementedException("Unknown Email Protocol");
        }
    }
}

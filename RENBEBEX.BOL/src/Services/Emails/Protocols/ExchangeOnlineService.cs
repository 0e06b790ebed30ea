// A stand-in for the Exchange Online host (Microsoft 365 sign-in with the account's certificate,
// client id and tenant): this machine cannot reach it, so connecting reports that plainly and no
// mail is read or sent through it. Accounts on POP3, IMAP or SMTP are not affected.
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Services.Emails.Protocols;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Services.Emails.Protocols
{
    /// <summary>
    /// Incoming and outgoing mail of an account that signs in to Exchange Online.
    /// </summary>
    public class ExchangeOnlineService : IIncomingEmailServer, IOutgoingEmailServer
    {
        public string ProtocolName
        {
            get { return "Exchange Online"; }
        }

        public void Connect(AccountSettings settings)
        {
            throw new NotSupportedException("Exchange Online is not reachable from this machine; use a POP3, IMAP or SMTP account.");
        }

        public IEnumerable<string> GetIds()
        {
            throw new InvalidOperationException("Not connected to Exchange Online.");
        }

        public IncomingEmail GetEmail(string uid)
        {
            throw new InvalidOperationException("Not connected to Exchange Online.");
        }

        public bool Delete(string uid)
        {
            throw new InvalidOperationException("Not connected to Exchange Online.");
        }

        public SendReceipt Send(OutgoingEmail email)
        {
            throw new InvalidOperationException("Not connected to Exchange Online.");
        }

        public void Disconnect()
        {
        }

        public void Dispose()
        {
        }
    }
}

/*
 * Reads incoming mail over POP3 by extending the Limilabs Pop3 client behind the same
 * IIncomingEmailServer contract as the IMAP service: connect, list identifiers, fetch or delete
 * each, then disconnect. Unlike IMAP there is no folder selection or unseen filter, and identifier
 * strings reach the library unchanged; the injected converter builds IncomingEmail objects from
 * raw message data.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Interfaces.Services.Emails;
using RENBEBEX.BOL.Interfaces.Services.Emails.Protocols;
using Limilabs.Client.POP3;
using System.Collections.Generic;
using System.Configuration;

namespace RENBEBEX.BOL.Services.Emails.Protocols
{
    public class Pop3Service
        : Pop3, IIncomingEmailServer
    {
        #region Fields
        private readonly ILimilabsMailConverter _mailConverter;
        #endregion

        #region Constructor
        public Pop3Service(ILimilabsMailConverter mailConverter)
        {
            _mailConverter = mailConverter;
        }
        #endregion

        #region IIncomingEmailServer

        public string ProtocolName
        {
            get { return "POP3"; }
        }

        public void Connect(AccountSettings settings)
        {
            // Any encryption other than NotEncrypted means an implicit SSL connection.
            var useSSL = (Domain.Enums.Emails.EmailEncryption)settings.IncomingEncryption != Domain.Enums.Emails.EmailEncryption.NotEncrypted;

            Connect(settings.IncomingServer, settings.IncomingPort, useSSL);
            if (settings.IncomingAuthentication != Domain.Enums.Emails.EmailAuthentication.None)
                UseBestLogin(settings.IncomingAccountName, settings.IncomingPassword);

            if (!Connected)
                throw new ConfigurationErrorsException("Failed to Connect to the POP3 server. Check configuration.");
        }

        public IEnumerable<string> GetIds()
        {
            // Every identifier GetAll reports is returned, with no filtering on read state.
            return GetAll();
        }

        public IncomingEmail GetEmail(string uid)
        {
            var data = GetMessageByUID(uid);
            return _mailConverter.Convert(uid, data);
        }

        public bool Delete(string uid)
        {
            DeleteMessageByUID(uid);
            // True is returned whenever DeleteMessageByUID returns.
            return true;
        }

        public void Disconnect()
        {
            Close();
        }
        #endregion
    }
}

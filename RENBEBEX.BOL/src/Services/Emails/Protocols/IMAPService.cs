/*
 * Reads incoming mail over IMAP by extending the Limilabs Imap client behind IIncomingEmailServer.
 * Callers connect with account settings, list identifiers with GetIds, fetch or delete each by
 * identifier, then Disconnect, and the injected converter turns raw message data into
 * IncomingEmail objects. Identifiers are numeric message UIDs carried as invariant-culture
 * strings.
 */
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Interfaces.Services.Emails;
using RENBEBEX.BOL.Interfaces.Services.Emails.Protocols;
using Limilabs.Client.IMAP;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;

namespace RENBEBEX.BOL.Services.Emails.Protocols
{
    public class ImapService
        : Imap, IIncomingEmailServer
    {
        #region Fields
        private readonly ILimilabsMailConverter _mailConverter;
        #endregion

        #region Constructor
        public ImapService(ILimilabsMailConverter mailConverter)
        {
            _mailConverter = mailConverter;
        }
        #endregion

        #region IIncomingEmailServer

        public string ProtocolName
        {
            get { return "IMAP"; }
        }

        public void Connect(AccountSettings settings)
        {
            // Any encryption setting other than NotEncrypted opens an implicit SSL connection, and
            // there is no StartTLS path here.
            var useSSL = (EmailEncryption)settings.IncomingEncryption != EmailEncryption.NotEncrypted;

            Connect(settings.IncomingServer, settings.IncomingPort, useSSL);
            if (settings.IncomingAuthentication != EmailAuthentication.None)
                UseBestLogin(settings.IncomingAccountName, settings.IncomingPassword);

            // The search and UID calls below work on the selected folder, so the inbox is selected
            // before they can run.
            SelectInbox();

            if (!Connected)
                throw new ConfigurationErrorsException("Failed to Connect to the IMAP server. Check configuration.");
        }

        public IEnumerable<string> GetIds()
        {
            // Only unseen messages are listed, so mail already marked seen is skipped.
            return Search(Flag.Unseen).Select(x => x.ToString(CultureInfo.InvariantCulture));
        }

        public IncomingEmail GetEmail(string uid)
        {
            // The uid must be a decimal string like those GetIds returns, or long.Parse throws.
            var uidAsLong = long.Parse(uid, CultureInfo.InvariantCulture);
            var data = GetMessageByUID(uidAsLong);
            return _mailConverter.Convert(uid, data);
        }

        public bool Delete(string uid)
        {
            DeleteMessageByUID(long.Parse(uid, CultureInfo.InvariantCulture));
            // The result does not reflect the server reply: true is returned whenever
            // DeleteMessageByUID returns.
            return true;
        }

        public void Disconnect()
        {
            Close();
        }
        #endregion

    }
}

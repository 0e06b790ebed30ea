/*
 * Loads and saves the mail account configuration for incoming and outgoing email, and supplies the
 * option lists for authentication, encryption and incoming protocol. GetAsync and SaveAsync both
 * work on the first row of tblEmailAccountSettings. GetAsync falls back to unsaved defaults when
 * the table is empty, while SaveAsync creates the row on first save. SaveAsync then copies every
 * setting onto the row and applies password rules for each side before calling SaveChanges once.
 */
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.DAL.Gateway.Entities.Emails;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Emails
{
    [RegisterInService]
    public class EmailAccountSettingsRepository : BaseRepository, IEmailAccountSettingsRepository
    {

        private readonly IMapper _mapper;

        public EmailAccountSettingsRepository(Lazy<GatewayContext> lazyContext,
                                   IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }

        public Task<AccountSettings> GetAsync()
        {
            return AsyncHelper.Async(() =>
            {
                var acc = Context.tblEmailAccountSettings.FirstOrDefault();
                if (acc == null)
                {
                    // These defaults are mapped and returned but never added to the context, so
                    // nothing is written until SaveAsync runs.
                    acc = new tblEmailAccountSetting()
                    {
                        lIncomingPort = 143,
                        lOutgoingPort = 25,
                        lIncomingAuthentication = 1,
                        lAuthentication = 1
                    };
                }
                return _mapper.Map<AccountSettings>(acc);
            });
        }
        public Task SaveAsync(AccountSettings settings)
        {
            return AsyncHelper.Async(() =>
            {
                var acc = Context.tblEmailAccountSettings.FirstOrDefault();
                if (acc == null)
                {
                    acc = new tblEmailAccountSetting();
                    // The new entity is tracked by the context here, so the SaveChanges call at
                    // the end inserts it with the values assigned below.
                    Context.tblEmailAccountSettings.Add(acc);
                }
                acc.bRemoveFromServer = settings.RemoveFromServer;
                acc.lAuthentication = (int?)settings.OutgoingAuthentication;
                acc.lIncomingAuthentication = (int?)settings.IncomingAuthentication;
                acc.lIncomingPort = settings.IncomingPort;
                acc.lOutgoingPort = settings.OutgoingPort;
                acc.sAccountName = settings.OutgoingAccountName;
                acc.sIncomingAccountName = settings.IncomingAccountName;
                acc.sAgentName = settings.OutgoingFromName;
                acc.sEmailAddress = settings.OutgoingFromEmail;
                acc.sIncomingServer = settings.IncomingServer;
                acc.sSMTPServer = settings.SMTPServer;
                acc.yEncryption = settings.OutgoingEncryption;
                acc.yIncomingEncryption = settings.IncomingEncryption;
                acc.yIncomingProtocol = settings.IncomingProtocol;
                acc.dtDownloadFrom = settings.DownloadFrom;
                // Exchange Online auth fields
                acc.gClientId = settings.ClientId;
                acc.gInstanceId = settings.InstanceId;
                acc.gUserId = settings.UserId;
                acc.sCertificateThumbprint = settings.CertificateThumbprint;
                acc.uOutgoingClientId = settings.OutgoingClientId;
                acc.uOutgoingInstanceId = settings.OutgoingInstanceId;
                acc.uOutgoingUserId = settings.OutgoingUserId;
                acc.sOutgoingCertificateThumbprint = settings.OutgoingCertificateThumbprint;
                // Any authentication other than PlainText clears the stored password. With
                // PlainText, a non-empty value replaces it, while a null or empty value keeps
                // whatever is stored, so a blank field does not wipe the saved password. Example:
                // PlainText with an empty OutgoingPassword leaves sPassword as it was, while
                // switching to ExchangeOnline sets it to null.
                if (settings.OutgoingAuthentication != BOL.Domain.Enums.Emails.EmailAuthentication.PlainText)
                {
                    acc.sPassword = null;
                }
                else if (!String.IsNullOrEmpty(settings.OutgoingPassword))
                {
                    acc.sPassword = settings.OutgoingPassword;
                }
                // The same rule applies to the incoming side on its own, so one side can keep its
                // password while the other is cleared.
                if (settings.IncomingAuthentication != BOL.Domain.Enums.Emails.EmailAuthentication.PlainText)
                {
                    acc.sIncomingPassword = null;
                }
                else if (!String.IsNullOrEmpty(settings.IncomingPassword))
                {
                    acc.sIncomingPassword = settings.IncomingPassword;
                }
                Context.SaveChanges();
            });
        }

        /// <summary>
        /// Builds a new list on each call, pairing each enum's int value with a display label,
        /// without touching the database.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> GetAuthenticationTypes()
        {
            return new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>((int)EmailAuthentication.None, "None"),
                new KeyValuePair<int, string>((int)EmailAuthentication.PlainText, "PlainText"),
                new KeyValuePair<int, string>((int)EmailAuthentication.ExchangeOnline, "Exchange Online")
            };
        }
        public IEnumerable<KeyValuePair<byte, string>> GetEncryptionTypes()
        {
            return new List<KeyValuePair<byte, string>>
            {
                new KeyValuePair<byte, string>((byte)EmailEncryption.None, "None"),
                new KeyValuePair<byte, string>((byte)EmailEncryption.SSL, "SSL"),
                new KeyValuePair<byte, string>((byte)EmailEncryption.TLS, "TLS")
            };
        }
        /// <summary>
        /// Only POP and IMAP are offered, keyed by their byte enum values rather than int.
        /// </summary>
        public IEnumerable<KeyValuePair<byte, string>> GetIncomingProtocols()
        {
            return new List<KeyValuePair<byte, string>>
            {
                new KeyValuePair<byte, string>((byte)IncomingProtocol.POP, "POP"),
                new KeyValuePair<byte, string>((byte)IncomingProtocol.IMAP, "IMAP")
            };
        }
    }
}

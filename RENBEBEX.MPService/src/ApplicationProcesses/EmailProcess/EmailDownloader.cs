/*
 * Downloads new messages from the mail server configured for one site and hands each one to
 * IIncomingEmailHandler. GetEmailsAsync first reads the account settings through a repository
 * bound to the given context, and does nothing when no incoming server is configured. Otherwise
 * ProcessEmails gets a server from the factory, connects to it and lists message ids. Ids already
 * stored are skipped, each remaining message is fetched and processed, and it is deleted from the
 * server when the handler reports it saved and RemoveFromServer is set. Every repository shares
 * the caller's context. A connection failure is logged and rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.MPService.ApplicationProcesses.EmailProcess.Interfaces;

namespace RENBEBEX.MPService.ApplicationProcesses.EmailProcess
{
    public class EmailDownloader : IEmailDownloader
    {
        private readonly Func<GatewayContext, IIncomingEmailRepository> _funcIncomingEmailRepository;
        private readonly Func<GatewayContext, IEmailAccountSettingsRepository> _funcEmailAccountSettingsRepository;
        private readonly Func<GatewayContext, IEmailProcessorLogRepository> _funcEmailProcessorLogRepository;
        private readonly RENBEBEX.BOL.Interfaces.Services.ILogger _logger;
        private readonly RENBEBEX.BOL.Interfaces.Services.Emails.IIncomingEmailServerFactory _incomingEmailServerFactory;
        private readonly IIncomingEmailHandler _incomingEmailHandler;

        public EmailDownloader(
            Func<GatewayContext, IEmailAccountSettingsRepository> funcEmailAccountSettingsRepository,
            Func<GatewayContext, IEmailProcessorLogRepository> funcEmailProcessorLogRepository,
            Func<GatewayContext, IIncomingEmailRepository> funcIncomingEmailRepository,
            Func <RENBEBEX.BOL.Interfaces.Services.ILogger> funcLogger,
            RENBEBEX.BOL. Interfaces.Services.Emails.IIncomingEmailServerFactory incomingEmailServerFactory,
            IIncomingEmailHandler incomingEmailHandler)
        {
            // The logger factory is invoked once, so a single logger instance serves every call
            // made on this downloader.
            _logger = funcLogger.Invoke();
            _funcEmailAccountSettingsRepository = funcEmailAccountSettingsRepository;
            _funcEmailProcessorLogRepository = funcEmailProcessorLogRepository;
            _funcIncomingEmailRepository = funcIncomingEmailRepository;
            _incomingEmailServerFactory = incomingEmailServerFactory;
            _incomingEmailHandler = incomingEmailHandler;
        }

        /// <summary>
        /// ProcessEmails runs synchronously, so the returned task completes only after every
        /// message has been handled and the server disconnected.
        /// </summary>
        public async Task GetEmailsAsync(GatewayContext context)
        {
            AccountSettings settings = await this.GetSettings(context).ConfigureAwait(false);
            if (settings != null)
            {
                ProcessEmails(context, settings);
            }
        }

        private async Task<AccountSettings> GetSettings(GatewayContext context)
        {
            IEmailAccountSettingsRepository repository = _funcEmailAccountSettingsRepository(context);
            AccountSettings settings = await repository.GetAsync().ConfigureAwait(false);
            // A blank or whitespace-only server name counts as no configuration, and null is
            // returned so the caller skips the site.
            if (string.IsNullOrWhiteSpace(settings.IncomingServer))
            {
                _logger.Debug("No Email configuration found");
                settings = null;
            }

            return settings;
        }

        private void ProcessEmails(GatewayContext context, AccountSettings settings)
        {
            IIncomingEmailRepository incomingEmailRepository = _funcIncomingEmailRepository(context);
            IEmailProcessorLogRepository emailProcessorLogRepository = this._funcEmailProcessorLogRepository(context);

            this._logger.Debug("Checking for new Emails");
            // The using block disposes the server even when connecting or processing throws.
            using (RENBEBEX.BOL.Interfaces.Services.Emails.Protocols.IIncomingEmailServer server = this._incomingEmailServerFactory.GetServer(settings))
            {
                this._logger.Debug("Using " + server.ProtocolName);

                IEnumerable<string> ids;

                try
                {
                    this._logger.Debug("Connecting");
                    server.Connect(settings);
                }
                catch (Exception e)
                {
                    this._logger.Debug("Connection failed");
                    EmailProcessorLog log = new EmailProcessorLog
                    {
                        MessageType = LogMessage.Error,
                        ErrorNumber = e.InnerException?.HResult ?? e.HResult,
                        Description = e.InnerException?.Message ?? e.Message,
                    };
                    emailProcessorLogRepository.LogAsync(log).GetAwaiter().GetResult();
                    // The exception is rethrown after the Error entry is written, so
                    // EmailApplication also records the full exception as an Exception entry.
                    throw;
                }

                this._logger.Debug("Retrieving Emails");
                ids = server.GetIds();
                this._logger.Debug("Found " + ids.Count().ToString() + " Emails");
                foreach (string id in ids)
                {
                    this._logger.Debug("Checking Email " + id);
                    // Checking stored ids first makes repeated runs skip messages that were
                    // already saved, without downloading them again.
                    if (incomingEmailRepository.Exists(id))
                    {
                        this._logger.Debug("Email already exists");
                        continue;
                    }

                    this._logger.Debug("Retrieving message");
                    IncomingEmail email = server.GetEmail(id);
                    // A message that cannot be retrieved is skipped for this run, and its id is
                    // listed and tried again on the next run.
                    if (email is null)
                    {
                        this._logger.Debug("Unable to retrieve email - " + id);
                        continue;
                    }

                    // A false result means the message was older than DownloadFrom or failed to
                    // save; it stays on the server and is fetched again on every run.
                    if (_incomingEmailHandler.Process(context, settings, email))
                    {
                        if (settings.RemoveFromServer)
                        {
                            this._logger.Debug("Deleting Email");
                            // A failed delete is only logged; the message stays on the server, and
                            // later runs skip it through the Exists check.
                            if (server.Delete(id) is false)
                            {
                                this._logger.Debug("Failed to delete Email - " + id);
                            }
                        }
                    }
                }

                // Disconnect is reached only when no exception escapes the loop; otherwise the
                // server is just disposed.
                server.Disconnect();
                this._logger.Debug("Disconnected");
            }
        }
    }
}

/*
 * Runs the email download once for each connection string, each inside its own GatewayContext, and
 * blocks until it finishes. A failure for one site is caught so the remaining sites are still
 * processed. The exception is then recorded as an Exception log entry through a log repository
 * bound to a second, fresh context for the same connection string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Contexts;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.MPService.ApplicationProcesses.EmailProcess.Interfaces;

namespace RENBEBEX.MPService.ApplicationProcesses.EmailProcess
{
    public class EmailApplication
    {
        private readonly IEmailDownloader _emailDownloader;
        /// <summary>
        /// Builds a log repository bound to a given context, so log entries can be written to
        /// whichever site's database is being processed.
        /// </summary>
        private readonly Func<GatewayContext, IEmailProcessorLogRepository> _funcEmailProcessorLogRepository;

        public EmailApplication(IEmailDownloader emailDownloader, Func<GatewayContext, IEmailProcessorLogRepository> funcEmailProcessorLogRepository)
        {
            this._funcEmailProcessorLogRepository = funcEmailProcessorLogRepository;
            this._emailDownloader = emailDownloader;
        }

        /// <summary>
        /// Sites are processed one after another in collection order; an empty collection does
        /// nothing.
        /// </summary>
        public void Process(IReadOnlyCollection<string> gatewayConnectionStrings)
        {
            foreach (string gatewayConnectionString in gatewayConnectionStrings)
            {
                try
                {
                    using (GatewayContext context = this.CreateContext(gatewayConnectionString))
                    {
                        // The download is awaited synchronously, so the context is disposed only
                        // after all of that site's messages have been handled.
                        this._emailDownloader.GetEmailsAsync(context).GetAwaiter().GetResult();
                    }
                }
                catch (Exception e)
                {
                    // A new context is opened for the log entry because the one used for
                    // downloading may be in a failed state; if this logging throws, the remaining
                    // sites are still processed.
                    try
                    {
                        using (GatewayContext context = this.CreateContext(gatewayConnectionString))
                        {
                            EmailProcessorLog entry = new EmailProcessorLog
                            {
                                MessageType = LogMessage.Exception,
                                Description = e.ToString(),
                                ErrorNumber = e.HResult
                            };
                            this._funcEmailProcessorLogRepository(context).LogAsync(entry).GetAwaiter().GetResult();
                        }
                    }
                    catch (Exception)
                    {
                        // The site's database is unreachable for logging as well; continue with the next site.
                    }
                }
            }
        }

        /// <summary>
        /// Because the method is protected virtual, a derived class can supply the context used
        /// both for downloading and for the failure log.
        /// </summary>
        protected virtual GatewayContext CreateContext(string connectionString)
        {
            return new GatewayContext(connectionString);
        }
    }
}

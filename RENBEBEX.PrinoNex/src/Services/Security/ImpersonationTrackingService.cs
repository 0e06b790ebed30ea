/*
 * Runs in the background and ends impersonation sessions that have gone quiet. Each entry in
 * ImpersonationRecords maps an impersonation id to its last activity time. On every tick of a
 * timer set by the check-frequency setting, entries older than the session timeout are stopped
 * through the repository and then removed. Errors are logged through Elmah rather than ending the
 * loop.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using ElmahCore;
using Microsoft.Extensions.Hosting;

namespace RENBEBEX.PrinoNex.Services.Security
{
    public class ImpersonationTrackingService : BackgroundService
    {
        private readonly TimeSpan _period;
        private readonly TimeSpan _expiry;
        private readonly IImpersonateRepository _impersonateRepository;
        /// <summary>
        /// Entries are compared with DateTime.Now, so their times need to be in local time.
        /// </summary>
        public ConcurrentDictionary<int, DateTime> ImpersonationRecords { get; }

        public ImpersonationTrackingService(IAppSettings appSettings, 
            Func<IImpersonateRepository> impersonateRepositoryFactory)
        {
            ImpersonationRecords = new ConcurrentDictionary<int, DateTime>();
            _period = TimeSpan.FromMinutes(appSettings.ImpersonationCheckFrequencyInMinutes);
            _expiry = TimeSpan.FromMinutes(appSettings.SessionTimeoutInMinutes);
            // The repository is created once here and reused for the life of the service.
            _impersonateRepository = impersonateRepositoryFactory.Invoke();
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            using PeriodicTimer timer = new PeriodicTimer(_period);
            // If stoppingToken is cancelled during the wait, the wait throws outside the try
            // block, which ends ExecuteAsync instead of running another pass.
            while (!stoppingToken.IsCancellationRequested && await timer.WaitForNextTickAsync(stoppingToken).ConfigureAwait(false))
            {
                try
                {
                    foreach (int impersonationId in ImpersonationRecords.Keys)
                    {
                        DateTime lastImpersonationTime = ImpersonationRecords[impersonationId];
                        // With a 20-minute timeout, an entry last touched at 10:00 is stopped on
                        // the first tick after 10:20.
                        if (lastImpersonationTime.Add(_expiry) < DateTime.Now)
                        {
                            try
                            {
                                await _impersonateRepository.StopImpersonatingUserAsync(impersonationId).ConfigureAwait(false);
                                // An entry is removed only after a successful stop, so a failed
                                // stop is logged and retried on the next tick.
                                ImpersonationRecords.TryRemove(impersonationId, out DateTime _);
                            }
                            catch (Exception ex)
                            {
                                ElmahExtensions.RaiseError(ex);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ElmahExtensions.RaiseError(ex);
                }
            }
        }
    }
}

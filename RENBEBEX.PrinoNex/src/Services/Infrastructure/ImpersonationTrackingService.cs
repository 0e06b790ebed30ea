/*
 * Runs as a hosted background loop that ends impersonations older than the session timeout. Other
 * code adds each impersonation id and its start time to the public ImpersonationRecords
 * dictionary. On each PeriodicTimer tick, the loop stops every expired id through the repository
 * and then removes that id. The repository comes from the factory once, in the constructor, and is
 * reused for the service's whole lifetime.
 */
using RENBEBEX.BOL.Domain.Infrastructure.SystemConfiguration;
using RENBEBEX.BOL.Interfaces;
using ElmahCore;
using Microsoft.Extensions.Hosting;
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Services.Infrastructure;

public class ImpersonationTrackingService : BackgroundService
{
    private readonly TimeSpan _period;
    private readonly TimeSpan _expiry;
    private readonly IImpersonateRepository _impersonateRepository;
    /// <summary>
    /// The loop reads and removes entries while other code adds them, and ConcurrentDictionary
    /// allows both without locking.
    /// </summary>
    public ConcurrentDictionary<int, DateTime> ImpersonationRecords { get; }

    public ImpersonationTrackingService(IAppSettings appSettings, Func<IImpersonateRepository> impersonateRepositoryFactory)
    {
        ImpersonationRecords = new ConcurrentDictionary<int, DateTime>();
        // A setting of 0 minutes makes the PeriodicTimer constructor in ExecuteAsync throw.
        _period = TimeSpan.FromMinutes(appSettings.ImpersonationCheckFrequencyInMinutes);
        // The session timeout is reused as the expiry, so an impersonation is ended once it has
        // lasted as long as an idle session.
        _expiry = TimeSpan.FromMinutes(appSettings.SessionTimeoutInMinutes);
        _impersonateRepository = impersonateRepositoryFactory();
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        using PeriodicTimer timer = new PeriodicTimer(_period);

        // On cancellation, WaitForNextTickAsync throws OperationCanceledException outside both try
        // blocks, which ends ExecuteAsync.
        while (!stoppingToken.IsCancellationRequested && await timer.WaitForNextTickAsync(stoppingToken).ConfigureAwait(false))
        {
            try
            {
                // Keys returns a snapshot, so entries added during a pass are first examined on
                // the next tick.
                foreach (int impersonationId in ImpersonationRecords.Keys)
                {
                    DateTime logDateTime = ImpersonationRecords[impersonationId];
                    // Example: with a 20-minute timeout, a record from 10:00 expires at 10:20 and
                    // is stopped by the first tick after that time.
                    if (logDateTime.Add(_expiry) < DateTime.Now)
                    {
                        // A failure for one id is logged and its record is kept, so it is retried
                        // on the next tick while the other ids are still handled.
                        try
                        {
                            await _impersonateRepository.StopImpersonatingUserAsync(impersonationId).ConfigureAwait(false);
                            ImpersonationRecords.TryRemove(impersonationId, out _);
                        }
                        catch (Exception ex)
                        {
                            ex.RaiseError();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-id handling, such as the indexer throwing when
                // the key was removed elsewhere. The rest of that pass is skipped, and the loop
                // waits for the next tick.
                ex.RaiseError();
            }
        }
    }
}

/*
 * Each pass checks every database's processes and adds a queue entry for each process that is Idle
 * and due. It marks that process Queued. The first pass runs at once on start, and later passes
 * follow after a one-minute delay. For each process, the check, the enqueue and the status change
 * happen under its Lock as one step. Any exception ends the current pass, skipping the remaining
 * databases and processes until the next pass.
 */
using RENBEBEX.MPService.Domain.Enums.Processes;
using RENBEBEX.MPService.Interfaces.Managers.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Logging;
using RENBEBEX.MPService.Interfaces.Managers.Processes;
using System.Collections.Immutable;

namespace RENBEBEX.MPService.Workers
{
    public class ProcessIntervalWorker : BackgroundService
    {
        private readonly ILogManager _logManager;
        private readonly IDatabaseManager _databaseManager;
        private readonly IProcessQueueManager _processQueueManager;

        /// <summary>
        /// The delay is counted from the end of each pass, not from its start.
        /// </summary>
        public int MillisecondsDelay { get; set; } = 60000; // 60 seconds

        public ProcessIntervalWorker(ILogManager logManager, IDatabaseManager databaseManager, IProcessQueueManager processQueueManager)
        {
            _logManager = logManager;
            _databaseManager = databaseManager;
            _processQueueManager = processQueueManager;
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            while (!stoppingToken.IsCancellationRequested)
            {
                try
                {
                    DateTime startDateTime = await _logManager.DebugAsync<ProcessIntervalWorker>("Checking for processes to queue").ConfigureAwait(false);
                    
                    // Only the Ids are taken from this list; the fresh GetById result is what gets
                    // used, and a database gone by then is skipped.
                    var databases = _databaseManager.GetAll();

                    foreach (var database in databases)
                    {
                        //Grab the latest database details, incase there has been a configuration change
                        var actualDatabase = _databaseManager.GetById(database.Id);

                        if (actualDatabase is not null)
                        {
                            // The loop walks a copy, so changes to the process list during the
                            // pass do not affect it.
                            var processes = actualDatabase.Processes.ToImmutableList();

                            foreach (var process in processes)
                            {
                                // This waits with no timeout and no cancellation token.
                                await process.Lock.WaitAsync().ConfigureAwait(false);

                                try
                                {
                                    // Only Idle processes are added; setting Queued below
                                    // stops them being added again on later passes until other
                                    // code resets the status.
                                    if (process.Status == ProcessState.Idle && process.NextRun <= DateTime.UtcNow)
                                    {
                                        // If adding throws, the status stays Idle, so the process
                                        // is tried again on the next pass.
                                        await _processQueueManager.AddAsync(new()
                                        {
                                            AddedOn = DateTime.UtcNow,
                                            DatabaseId = process.DatabaseId,
                                            ProcessId = process.Id,
                                            ProcessType = process.ProcessType
                                        }).ConfigureAwait(false);

                                        // For example, a process with NextRun 09:00 and status
                                        // Idle is queued by a pass at 09:00:30; a pass at 08:59
                                        // would skip it.
                                        process.Status = ProcessState.Queued;
                                        await _logManager.InformationAsync<ProcessIntervalWorker>(actualDatabase, "Queuing {0}", process.ProcessType).ConfigureAwait(false);
                                    }
                                }
                                finally
                                {
                                    // Released in the finally, so an exception in the enqueue or
                                    // log call does not leave the lock held.
                                    process.Lock.Release();
                                }
                            }
                        }
                    }
             
                    await _logManager.DebugAsync<ProcessIntervalWorker>(startDateTime, "Completed checking for processes to queue").ConfigureAwait(false);
                }
                catch (Exception ex) when (ex is not OperationCanceledException and not TaskCanceledException)
                {
                    // Logging does not skip the delay below, so a failing pass is retried after
                    // the delay instead of at once.
                    await _logManager.ErrorAsync<ProcessIntervalWorker>(ex, DateTime.UtcNow, "Error Checking Process Intervals").ConfigureAwait(false);
                }

                // The delay is outside the try, so the cancellation it throws on stop ends the
                // loop.
                await Task.Delay(MillisecondsDelay, stoppingToken).ConfigureAwait(false);
            }
        }
    }
}

/*
 * Runs as a hosted loop that, once per delay period, first settles runs that have overrun their
 * timeout and then drains the process queue of email-processor items, starting each one as a
 * background task. The shared state is the ActiveProcesses dictionary, keyed by queue item Id, and
 * the fields of each ApplicationProcess, which are changed only while holding its Lock semaphore;
 * hub clients are told after each change. A run downloads emails, then applies rules, then writes
 * a completion log entry to the database and to its linked databases. At start and end it also
 * records service status on Data-type linked databases. When a run finishes, it writes its final
 * state only if cleanup has not already cancelled its token, so the two paths do not overwrite
 * each other.
 */
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Domain.Enums.Databases;
using RENBEBEX.MPService.Domain.Enums.Processes;
using RENBEBEX.MPService.Domain.Processes;
using RENBEBEX.MPService.Interfaces.Managers.Databases;
using RENBEBEX.MPService.Interfaces.Managers.EmailProcessor;
using RENBEBEX.MPService.Interfaces.Managers.Processes;
using RENBEBEX.MPService.Interfaces.Services.Hubs;
using RENBEBEX.MPService.Services.Hubs;
using RENBEBEX.BOL.Domain.Logging;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Hosting;
using RENBEBEX.MPService.Interfaces.Managers.Logging;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using System.Collections.Immutable;

namespace RENBEBEX.MPService.Workers
{
    /// <summary>
    /// Because this is a BackgroundService, the host calls ExecuteAsync at startup; on shutdown,
    /// StopAsync runs, and the base StopAsync signals the stopping token.
    /// </summary>
    public class EmailProcessorWorker : BackgroundService
    {
        private readonly ILogManager _logManager;
        private readonly IDatabaseManager _databaseManager;
        private readonly IProcessQueueManager _processQueueManager;
        private readonly IHubContext<NotificationHub, IHubClient> _hubContext;
        /// <summary>
        /// These are factories, not instances: each run calls them to get its own downloader and
        /// rules manager, and the Database-taking ones build a repository bound to the database
        /// passed at the point of use.
        /// </summary>
        private readonly Func<IEmailDownloaderManager> _emailDownloaderManagerFunc;
        private readonly Func<IEmailRulesManager> _emailRulesManagerFunc;
        private readonly Func<Database, RENBEBEX.BOL.Interfaces.Repositories.Gateway.Logging.IDatabaseLogRepository> _gatewayLogRepositoryFunc;
        private readonly Func<Database, RENBEBEX.BOL.Interfaces.Repositories.Data.Logging.IDatabaseLogRepository> _dataLogRepositoryFunc;
        private readonly Func<Database, IServiceStatusRepository> _serviceStatusRepositoryFunc;

        /// <summary>
        /// An entry is added before a run is started and removed on every exit path: at run
        /// completion, on timeout or kill in cleanup, or when the database or process is missing.
        /// TryAdd on this dictionary stops the same queue item Id from being started twice.
        /// </summary>
        public ConcurrentDictionary<Guid, ProcessorQueueItem> ActiveProcesses { get; } = new ConcurrentDictionary<Guid, ProcessorQueueItem>();
        /// <summary>
        /// 60000 * 1 is 60,000 ms, one minute between loop cycles. The value is read on each cycle,
        /// so a change through the public setter takes effect after the current wait.
        /// </summary>
        public int MillisecondsDelay { get; set; } = 60000 * 1;

        /// <summary>
        /// Only stores its dependencies; no work starts until the host calls ExecuteAsync.
        /// </summary>
        public EmailProcessorWorker(ILogManager logManager, 
            IDatabaseManager databaseManager,
            IProcessQueueManager processQueueManager,
            IHubContext<NotificationHub, IHubClient> hubContext,
            Func<IEmailDownloaderManager> emailDownloaderManagerFunc,
            Func<IEmailRulesManager> emailRulesManagerFunc,
            Func<Database, RENBEBEX.BOL.Interfaces.Repositories.Gateway.Logging.IDatabaseLogRepository> gatewayLogRepositoryFunc, 
            Func<Database, RENBEBEX.BOL.Interfaces.Repositories.Data.Logging.IDatabaseLogRepository> dataLogRepositoryFunc,
            Func<Database, IServiceStatusRepository> serviceStatusRepositoryFunc)
        {
            _logManager = logManager;
            _databaseManager = databaseManager;
            _processQueueManager = processQueueManager;
            _hubContext = hubContext;
            _emailDownloaderManagerFunc = emailDownloaderManagerFunc;
            _emailRulesManagerFunc = emailRulesManagerFunc;
            _gatewayLogRepositoryFunc = gatewayLogRepositoryFunc;
            _dataLogRepositoryFunc = dataLogRepositoryFunc;
            _serviceStatusRepositoryFunc = serviceStatusRepositoryFunc;
        }

        /// <summary>
        /// Each cycle runs cleanup, then starts queued items until GetNextAsync returns null, then
        /// waits. The loop ends when the stopping token is cancelled.
        /// </summary>
        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            while (!stoppingToken.IsCancellationRequested)
            {                
                try
                {
                    // The returned timestamp is passed back to the closing debug call after the
                    // queue is drained, pairing the start and completion entries.
                    var startDateTime = await _logManager.DebugAsync<EmailProcessorWorker>("Checking for Email Processors to run")
                                        .ConfigureAwait(continueOnCapturedContext: false);

                    // Cleanup comes before dequeuing, so timed-out or orphaned entries leave
                    // ActiveProcesses before new items are taken.
                    await CleanUpQueueAsync().ConfigureAwait(continueOnCapturedContext: false);

                    // Asks only for items of ProcessType.EmailProcessor; a null result means
                    // nothing more is queued for this cycle.
                    ProcessorQueueItem? next = await _processQueueManager.GetNextAsync([], [ProcessType.EmailProcessor]).ConfigureAwait(false);                    
                    while (next != null)
                    {
                        // TryAdd fails only when an entry with this Id is already active. The item
                        // is then put back on the queue and the loop breaks, so it is retried next
                        // cycle instead of being dequeued again at once in an endless loop.
                        if (ActiveProcesses.TryAdd(next.Id, next))
                        {
                            // When the database is unknown, the entry just added is removed and
                            // the item is dropped, not re-queued.
                            var database = _databaseManager.GetById(next.DatabaseId);
                            if (database != null)
                                {
                                    // Only the first process whose type matches the queue item is
                                    // used; if the database declares none, the item is discarded.
                                    var applicationProcess = database.Processes.FirstOrDefault(x => x.ProcessType == next.ProcessType);
                                    if (applicationProcess != null)
                                    {
                                        // This returns once the background task is scheduled, not
                                        // when the run ends, so the loop moves on and several runs
                                        // can proceed at once.
                                        await StartProcessAsync(next, database, applicationProcess).ConfigureAwait(false);
                                    }
                                    else
                                    {
                                        ActiveProcesses.TryRemove(next.Id, out _);
                                        await _logManager.DebugAsync<EmailProcessorWorker>(database, $"Not starting Process as Process is not part of Database").ConfigureAwait(false);
                                    }
                                }
                            else
                            {
                                ActiveProcesses.TryRemove(next.Id, out _);
                                await _logManager.DebugAsync<EmailProcessorWorker>($"Not starting Process as Database is unknown").ConfigureAwait(false);
                            }
                        }
                        else
                        {
                            await _processQueueManager.AddAsync(next).ConfigureAwait(false);
                            await _logManager.DebugAsync<EmailProcessorWorker>($"Not able to take Process from Queue").ConfigureAwait(false);
                            break;
                        }

                        next = await _processQueueManager.GetNextAsync([], [ProcessType.EmailProcessor]).ConfigureAwait(false);
                    }

                    await _logManager.DebugAsync<EmailProcessorWorker>(startDateTime, "Completed checking for Email Processes to run")
                                        .ConfigureAwait(continueOnCapturedContext: false);
                }
                catch (Exception e) when (!(e is OperationCanceledException || e is TaskCanceledException))
                {
                    await _logManager.ErrorAsync<EmailProcessorWorker>(e, DateTime.UtcNow, "Error Running Email Processor")
                        .ConfigureAwait(continueOnCapturedContext: false);
                }

                // When the host stops, the delay throws OperationCanceledException, which is
                // outside the try and ends ExecuteAsync.
                await Task.Delay(MillisecondsDelay, stoppingToken).ConfigureAwait(continueOnCapturedContext: false);
            }
        }

        /// <summary>
        /// Marks the process Running under its Lock and notifies clients. It then gives the queue
        /// item a fresh cancellation source and starts the run with Task.Run, storing the task in
        /// ProcessTask.
        /// </summary>
        private async Task StartProcessAsync(ProcessorQueueItem queueItem, Database database, ApplicationProcess applicationProcess)
        {
            // Taking the Lock serializes these writes with the run's own completion block and with
            // cleanup, which change the same fields.
            await applicationProcess.Lock.WaitAsync().ConfigureAwait(continueOnCapturedContext: false);
            try
            {
                applicationProcess.Status = ProcessState.Running;
                applicationProcess.StartOfRun = DateTime.UtcNow;
                // Clearing LastRunResult here matters: at completion, the run writes its own
                // result only when this field is still null.
                applicationProcess.LastRunResult = null;
                applicationProcess.LastRunDetails = null;
                applicationProcess.LastRun = null;
            }
            finally
            {
                applicationProcess.Lock.Release();

                // The notification is sent in finally, after the Lock is released, so clients are
                // told even if a write above throws.
                await _hubContext.Clients.All.ProcessesUpdatedAsync(database.Id).ConfigureAwait(continueOnCapturedContext: false);
            }

            // CleanUpQueueAsync cancels this source on timeout. The run's completion block reads
            // it to decide whether it still owns the process state.
            queueItem.StoppingToken = new CancellationTokenSource();
            await _logManager.DebugAsync<EmailProcessorWorker>(database, $"Email Processor set to begin").ConfigureAwait(false);

            // The token passed to Task.Run only stops the delegate if it is already cancelled
            // before it starts. Once running, the body reads the token only in its completion
            // block.
            queueItem.ProcessTask = Task.Run(async () =>
            {
                DateTime startDateTime = await _logManager.InformationAsync<EmailProcessorWorker>(database, $"Starting Email Processor")
                                    .ConfigureAwait(continueOnCapturedContext: false);

                // Start status is saved only on Data-type linked databases. A failure on one
                // database is logged and does not stop the others or the run.
                foreach (var linkedDatabase in database.LinkedDatabases)
                {
                    try
                    {
                        if (linkedDatabase.DatabaseType == DatabaseType.Data)
                        {
                            await _logManager.DebugAsync<EmailProcessorWorker>(linkedDatabase, $"Propogating email processor start")
                                        .ConfigureAwait(continueOnCapturedContext: false);

                            var serviceStatusRepository = _serviceStatusRepositoryFunc.Invoke(linkedDatabase);
                            await serviceStatusRepository.SaveAsync(applicationProcess.ProcessType.ToString(), true).ConfigureAwait(false);
                        }
                    }
                    catch (Exception e)
                    {
                        await _logManager.ErrorAsync<EmailProcessorWorker>(database, e, $"Error updating database")
                                .ConfigureAwait(continueOnCapturedContext: false);
                    }
                }

                // Both values stay as set here on success, so a clean run ends with a null
                // LastRunResult and empty details; only the error path sets Errored.
                RunResult? lastRunResult = null;
                string details = string.Empty;

                try
                {
                    try
                    {
                        DateTime stepStartDateTime = await _logManager.InformationAsync<EmailProcessorWorker>(database, $"Starting Email Download")
                            .ConfigureAwait(continueOnCapturedContext: false);

                        //download emails
                        try
                        {
                            // The finally logs completion even when the download throws. The
                            // exception then reaches the catch below, which skips the rules step
                            // and the success log.
                            IEmailDownloaderManager emailDownloaderManager = _emailDownloaderManagerFunc.Invoke();
                            await emailDownloaderManager.ProcessAsync(database)
                                    .ConfigureAwait(continueOnCapturedContext: false);
                        }
                        finally
                        {
                            await _logManager.InformationAsync<EmailProcessorWorker>(database, stepStartDateTime, "Completed Email Download")
                                                .ConfigureAwait(continueOnCapturedContext: false);
                        }

                        stepStartDateTime = await _logManager.InformationAsync<EmailProcessorWorker>(database, $"Starting to process Emails")
                                            .ConfigureAwait(continueOnCapturedContext: false);

                        //process emails
                        try
                        {
                            // Rules run only after the download finished without an exception.
                            IEmailRulesManager emailRulesManager = _emailRulesManagerFunc.Invoke();
                            await emailRulesManager.ProcessAsync(database)
                                    .ConfigureAwait(continueOnCapturedContext: false);
                        }
                        finally
                        {
                            await _logManager.InformationAsync<EmailProcessorWorker>(database, stepStartDateTime, "Completed processing Emails")
                                                .ConfigureAwait(continueOnCapturedContext: false);
                        }

                        //logging
                        var assembly = Assembly.GetExecutingAssembly();
                        // The product version is read from the executing assembly's file; if it is
                        // null, the entry records "unknown".
                        var fileVersion = FileVersionInfo.GetVersionInfo(assembly.Location);

                        // The same entry instance is written to the database and to each linked
                        // database.
                        DatabaseLogEntry dle = new DatabaseLogEntry()
                        {
                            Message = $"Email Processor tasks completed successfully",
                            VersionNumber = fileVersion.ProductVersion ?? "unknown",
                            ProcessName = "Email Processor",
                            Location = assembly.Location,
                            Source = nameof(EmailProcessorWorker)
                        };

                        var gatewayLogRepository = _gatewayLogRepositoryFunc.Invoke(database);
                        // A failure here is not caught locally: it reaches the catch below and
                        // marks the run Errored. A failure on a linked database is only logged.
                        await gatewayLogRepository.AddAsync(dle).ConfigureAwait(continueOnCapturedContext: false);

                        // Unlike the status updates, this loop writes to every linked database,
                        // whatever its DatabaseType.
                        foreach (var linkedDatabase in database.LinkedDatabases)
                        {
                            try
                            {
                                var dataLogRepository = _dataLogRepositoryFunc.Invoke(linkedDatabase);
                                await dataLogRepository.AddAsync(dle).ConfigureAwait(false);
                            }
                            catch (Exception e)
                            {
                                await _logManager.ErrorAsync<EmailProcessorWorker>(linkedDatabase, e, startDateTime, "Error adding log to Database")
                                            .ConfigureAwait(continueOnCapturedContext: false);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception message becomes the run's details, and the startDateTime
                        // from the run start is passed with the error log.
                        lastRunResult = RunResult.Errored;
                        details = e.Message;

                        await _logManager.ErrorAsync<EmailProcessorWorker>(database, e, startDateTime, "Error running Email Processor")
                            .ConfigureAwait(continueOnCapturedContext: false);
                    }
                }
                finally
                {
                    // The finally runs after both success and error, so the process always goes
                    // back through the state block below.
                    await _logManager.InformationAsync<EmailProcessorWorker>(database, startDateTime, $"Finished running Email Processor")
                                            .ConfigureAwait(continueOnCapturedContext: false);

                    await applicationProcess.Lock.WaitAsync().ConfigureAwait(continueOnCapturedContext: false);
                    try
                    {
                        // A run cancelled by CleanUpQueueAsync already has its final state
                        // recorded, and a newer run may own the state by now.
                        if (queueItem.StoppingToken?.IsCancellationRequested != true)
                        {
                            applicationProcess.Status = ProcessState.Idle;
                            applicationProcess.StartOfRun = null;
                            applicationProcess.LastRun = DateTime.UtcNow;
                            // A non-null value here was set by something else during an
                            // uncancelled run, and that value is kept. Otherwise, for example, a
                            // successful run leaves LastRunResult null and LastRunDetails empty.
                            if (applicationProcess.LastRunResult == null)
                            {
                                applicationProcess.LastRunResult = lastRunResult;
                                applicationProcess.LastRunDetails = details;
                            }

                            // The next run is scheduled from completion time: a run ending at time
                            // T with IntervalInMinutes 15 gets NextRun at T plus 15 minutes.
                            applicationProcess.NextRun = DateTime.UtcNow.AddMinutes(applicationProcess.IntervalInMinutes);
                        }
                    }
                    finally
                    {
                        applicationProcess.Lock.Release();

                        // The key-value overload removes the entry only if this Id still maps to
                        // an equal item, leaving any different item stored under the same Id.
                        ActiveProcesses.TryRemove(new KeyValuePair<Guid, ProcessorQueueItem>(queueItem.Id, queueItem));

                        await _hubContext.Clients.All.ProcessesUpdatedAsync(database.Id).ConfigureAwait(continueOnCapturedContext: false);
                    }

                    foreach (var linkedDatabase in database.LinkedDatabases)
                    {
                        try
                        {
                            if (linkedDatabase.DatabaseType == DatabaseType.Data)
                            {
                                var serviceStatusRepository = _serviceStatusRepositoryFunc.Invoke(linkedDatabase);
                                // This end-of-run status save runs even for cancelled runs,
                                // because it sits outside the token check; again only Data-type
                                // linked databases are updated.
                                await serviceStatusRepository.SaveAsync(applicationProcess.ProcessType.ToString(), false, true).ConfigureAwait(false);
                            }
                        }
                        catch (Exception e)
                        {
                            await _logManager.ErrorAsync<EmailProcessorWorker>(database, e, $"Error updating database")
                                    .ConfigureAwait(continueOnCapturedContext: false);
                        }
                    }
                }
            }, queueItem.StoppingToken?.Token ?? CancellationToken.None);
        }

        /// <summary>
        /// Settles active runs: those past their timeout, or with a cancelled token but not yet
        /// Idle, are marked TimedOut, removed and cancelled. Entries whose database or process is
        /// gone are dropped.
        /// </summary>
        private async Task CleanUpQueueAsync()
        {
            var startDateTime = await _logManager.DebugAsync<EmailProcessorWorker>("Checking email processor activity")
                                .ConfigureAwait(continueOnCapturedContext: false);

            // Iterating an immutable snapshot lets entries be removed from ActiveProcesses inside
            // the loop without affecting the enumeration.
            foreach (var item in ImmutableList.ToImmutableList(ActiveProcesses.Values))
            {
                var database = _databaseManager.GetById(item.DatabaseId);
                if (database != null)
                {
                    var applicationProcess = database.Processes.FirstOrDefault(x => x.ProcessType == item.ProcessType);
                    if (applicationProcess != null)
                    {
                        // A run counts as timed out when StartOfRun plus TimeOutInMinutes is
                        // earlier than now. For example, a run started at T with a 30-minute
                        // timeout is caught by the first cleanup after T plus 30, so it can be
                        // detected up to one loop delay late.
                        if (applicationProcess.StartOfRun != null && applicationProcess.StartOfRun.Value.AddMinutes(applicationProcess.TimeOutInMinutes) < DateTime.UtcNow)
                        {
                            await _logManager.WarningAsync<EmailProcessorWorker>(database, "Email Processor timed out ({0} minutes) and was killed.", applicationProcess.TimeOutInMinutes).ConfigureAwait(false);

                            await applicationProcess.Lock.WaitAsync().ConfigureAwait(continueOnCapturedContext: false);
                            try
                            {
                                applicationProcess.Status = ProcessState.Idle;
                                applicationProcess.StartOfRun = null;
                                applicationProcess.LastRun = DateTime.UtcNow;
                                applicationProcess.NextRun = DateTime.UtcNow.AddMinutes(applicationProcess.IntervalInMinutes);
                                // The final state is written here, before the token is cancelled.
                                // The run's completion block then sees the cancellation and leaves
                                // these values alone.
                                applicationProcess.LastRunResult = RunResult.TimedOut;
                                applicationProcess.LastRunDetails = $"Process timed out ({applicationProcess.TimeOutInMinutes} minutes) and was killed.";
                            }
                            finally
                            {
                                applicationProcess.Lock.Release();

                                // The order is: state written, entry removed, token cancelled,
                                // clients notified. Cancelling last means the run's check only
                                // sees cancellation once the TimedOut state is in place.
                                ActiveProcesses.TryRemove(item.Id, out _);

                                if (item.StoppingToken != null) await item.StoppingToken.CancelAsync().ConfigureAwait(false);
                                await _hubContext.Clients.All.ProcessesUpdatedAsync(database.Id).ConfigureAwait(continueOnCapturedContext: false);
                            }
                        }
                        else if (applicationProcess.StartOfRun != null && item.StoppingToken != null && item.StoppingToken.IsCancellationRequested && applicationProcess.Status != ProcessState.Idle)
                        {
                            await _logManager.WarningAsync<EmailProcessorWorker>(database, $"Email Processor was killed.").ConfigureAwait(false);

                            await applicationProcess.Lock.WaitAsync().ConfigureAwait(continueOnCapturedContext: false);
                            try
                            {
                                applicationProcess.Status = ProcessState.Idle;
                                applicationProcess.StartOfRun = null;
                                applicationProcess.LastRun = DateTime.UtcNow;
                                applicationProcess.NextRun = DateTime.UtcNow.AddMinutes(applicationProcess.IntervalInMinutes);
                                applicationProcess.LastRunResult = RunResult.TimedOut;
                                applicationProcess.LastRunDetails = $"Process was killed.";
                            }
                            finally
                            {
                                applicationProcess.Lock.Release();

                                ActiveProcesses.TryRemove(item.Id, out _);

                                if (item.StoppingToken != null) await item.StoppingToken.CancelAsync().ConfigureAwait(false);
                                await _hubContext.Clients.All.ProcessesUpdatedAsync(database.Id).ConfigureAwait(continueOnCapturedContext: false);
                            }
                        }
                    }
                    else
                    {
                        // If the process is no longer part of the database, the entry is only
                        // removed: its token is not cancelled and the process state is left as it
                        // is.
                        ActiveProcesses.TryRemove(item.Id, out _);
                        await _logManager.WarningAsync<EmailProcessorWorker>(database, $"Stopping Email Processor as it is not part of Database").ConfigureAwait(false);
                    }

                    // This save runs for every active item whose database exists, on every cleanup
                    // pass, including runs that are still within their timeout.
                    foreach (var linkedDatabase in database.LinkedDatabases)
                    {
                        try
                        {
                            if (linkedDatabase.DatabaseType == DatabaseType.Data)
                            {
                                var serviceStatusRepository = _serviceStatusRepositoryFunc.Invoke(linkedDatabase);
                                await serviceStatusRepository.SaveAsync(item.ProcessType.ToString(), false, false, true).ConfigureAwait(false);
                            }
                        }
                        catch(Exception e)
                        {
                            await _logManager.ErrorAsync<EmailProcessorWorker>(database, e, $"Error updating database")
                                    .ConfigureAwait(continueOnCapturedContext: false);
                        }
                    }
                }
                else
                {
                    // The entry is dropped and the missing database Id is logged; no state or
                    // token is touched, since there is no process to update.
                    ActiveProcesses.TryRemove(item.Id, out _);
                    await _logManager.WarningAsync<EmailProcessorWorker>("Stopping Email Processor as Database {0} does not exist", item.DatabaseId).ConfigureAwait(false);
                }
            }

            await _logManager.DebugAsync<EmailProcessorWorker>(startDateTime, "Completed checking email processor activity")
                                .ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Disposes each active queue item and empties the dictionary before the base StopAsync
        /// signals the stopping token and waits for ExecuteAsync to end.
        /// </summary>
        public override Task StopAsync(CancellationToken cancellationToken)
        {
            foreach (var activeProcess in ActiveProcesses.Values)
            {
                activeProcess.Dispose();
            }
            ActiveProcesses.Clear();

            return base.StopAsync(cancellationToken);
        }
    }
}

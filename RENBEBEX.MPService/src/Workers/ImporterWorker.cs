/*
 * Runs external import programs against queued files on a timer, with one OS process per file and
 * at most a configured number at once. Each pass first sweeps the file manager's tracked imports.
 * The sweep kills runs past their importer's timeout and drops entries whose database or importer
 * is gone. The pass then pulls queued items and starts each run on a background task. The sweep
 * and the run tasks share the importer's LastRunResult, LastRunDetails and Lock, and the first
 * result written is kept. Each pass ends by counting waiting files, saving a status per database
 * and choosing a short or long rest.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.MPService.Domain.Configuration;
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Domain.Enums.Processes;
using RENBEBEX.MPService.Interfaces.Managers.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Importers;
using RENBEBEX.MPService.Interfaces.Managers.Logging;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;

namespace RENBEBEX.MPService.Workers
{
    public class ImporterWorker : BackgroundService
    {
        private readonly ILogManager _logManager;
        private readonly IDatabaseManager _databaseManager;
        private readonly ConfigurationSettings _configurationSettings;
        private readonly IImporterFileManager _importerFileManager;
        /// <summary>
        /// Builds a status repository for a given database; it is called anew for each save, not
        /// cached in a field.
        /// </summary>
        private readonly Func<Database, IServiceStatusRepository> _serviceStatusRepositoryFunc;

        /// <summary>
        /// Rest after a pass that found no waiting files, and after any error in a pass; 60000 ms
        /// is one minute.
        /// </summary>
        public int MillisecondsDelay { get; set; } = 60000;
        /// <summary>
        /// Rest after a pass that still found waiting files, so a backlog is rechecked every two
        /// seconds instead of every minute.
        /// </summary>
        public int MillisecondsShortDelay { get; set; } = 2000;

        public ImporterWorker(ILogManager logManager, IDatabaseManager databaseManager,
            ConfigurationSettings configurationSettings, IImporterFileManager importerFileManager,
            Func<Database, IServiceStatusRepository> serviceStatusRepositoryFunc)
        {
            _logManager = logManager;
            _databaseManager = databaseManager;
            _configurationSettings = configurationSettings;
            _importerFileManager = importerFileManager;
            _serviceStatusRepositoryFunc = serviceStatusRepositoryFunc;
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            while (!stoppingToken.IsCancellationRequested)
            {
                try
                {
                    // The time returned here is handed to the closing log entry of the pass below.
                    DateTime startDateTime = await _logManager.DebugAsync<ImporterWorker>("Checking for files to import").ConfigureAwait(false);

                    // The sweep runs before new imports are started, so entries it removes are
                    // already gone when the free slots below are filled.
                    await CleanUpImportsAsync().ConfigureAwait(false);

                    int maximumNumberOfImports = _configurationSettings.MaximumConcurrentImports;
                    bool started = true;

                    // This loop has an empty body. The condition is checked before the first call,
                    // so nothing starts when the limit is zero or already reached. Calls then
                    // repeat until one finds no queued item or the import count reaches the limit.
                    // A discarded item still returns true, so the loop moves on to the next item.
                    for (; started && _importerFileManager.NumberOfImports < maximumNumberOfImports; started = await StartNewProcessAsync(stoppingToken).ConfigureAwait(false)) ;

                    // The total sets the rest: any waiting file in any importer folder gives the
                    // short rest, and a total of zero gives the long one.
                    int totalQueueCount = await CountQueueAsync().ConfigureAwait(false);
                    
                    if (totalQueueCount > 0)
                    {
                        await _logManager.DebugAsync<ImporterWorker>(startDateTime, "Completed checking for files to import, taking short rest").ConfigureAwait(false);
                        await Task.Delay(MillisecondsShortDelay, stoppingToken).ConfigureAwait(false);
                    }
                    else
                    {
                        await _logManager.DebugAsync<ImporterWorker>(startDateTime, "Completed checking for files to import, taking long rest").ConfigureAwait(false);
                        await Task.Delay(MillisecondsDelay, stoppingToken).ConfigureAwait(false);
                    }
                }
                catch (Exception ex) when (ex is not OperationCanceledException and not TaskCanceledException)
                {
                    // The filter lets cancellation exceptions escape, so a stop during a delay
                    // leaves ExecuteAsync instead of being logged. Other errors are logged and
                    // followed by the long rest.
                    await _logManager.ErrorAsync<ImporterWorker>(ex, DateTime.UtcNow, "Error Running Importers").ConfigureAwait(false);
                    await Task.Delay(MillisecondsDelay, stoppingToken).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Disposes the file manager, which kills running imports, without waiting for them, then
        /// calls the base StopAsync to end the loop. The file manager goes first: cancelling the
        /// stopping token ends each run's wait, and the run then releases its importer without
        /// killing it.
        /// </summary>
        public override Task StopAsync(CancellationToken cancellationToken)
        {
            _importerFileManager.Dispose();

            return base.StopAsync(cancellationToken);
        }

        /// <summary>
        /// Returns true whenever an item was taken from the queue, even when it is then discarded
        /// because its database or importer cannot be found. Returns false only when both queue
        /// requests come back empty.
        /// </summary>
        private async Task<bool> StartNewProcessAsync(CancellationToken stoppingToken)
        {
            bool startedNewProcess = false;

            // The request with true is tried first; the one with false is made only when the first
            // yields null.
            var nextItem = await _importerFileManager.GetNextAsync(true).ConfigureAwait(false)
                ?? await _importerFileManager.GetNextAsync(false).ConfigureAwait(false);

            if (nextItem is not null)
            {
                startedNewProcess = true;

                var database = _databaseManager.GetById(nextItem.DatabaseId);

                if (database is not null)
                {
                    // The importer is found by matching each value's Id, not by a key lookup.
                    var importer = database.Importers.Values.FirstOrDefault(x => x.Id == nextItem.ImporterId);

                    if (importer is not null)
                    {
                        StartProcess(stoppingToken, nextItem, database, importer);
                    }
                    else
                    {
                        // The item is removed from the manager here instead of being left for a
                        // later pass.
                        await _importerFileManager.RemoveAsync(nextItem.FilePath).ConfigureAwait(false);
                        await _logManager.DebugAsync<ImporterWorker>(database, "Not starting file import as Importer is part of Database. {0}", nextItem.FilePath).ConfigureAwait(false);
                    }
                }
                else
                {
                    await _importerFileManager.RemoveAsync(nextItem.FilePath).ConfigureAwait(false);
                    await _logManager.DebugAsync<ImporterWorker>("Not starting file import as Database is unknown. {0}", nextItem.FilePath).ConfigureAwait(false);
                }
            }

            return startedNewProcess;
        }

        /// <summary>
        /// Starts the run on a pool task stored in the queue item and returns at once. The task
        /// owns the OS process, records the outcome on the importer and removes the item from the
        /// manager when it ends, whatever the outcome.
        /// </summary>
        private void StartProcess(CancellationToken stoppingToken, Domain.Importers.FileQueueItem queueItem, Database database, Domain.Importers.Importer importer)
        {
            queueItem.ProcessTask = Task.Run(async () =>
            {
                ProcessStartInfo processStart = importer.CreateStartArguments(database);

                // The path is appended in quotes, so a path with spaces stays one argument: in\a
                // b.csv gives /FILE="in\a b.csv".
                processStart.Arguments += $" /FILE=\"{queueItem.FilePath}\"";
                // Standard error is captured so a failing run's message can become the importer's
                // LastRunDetails.
                processStart.RedirectStandardError = true;

                // Set before the process starts; the sweep measures the timeout from this time.
                queueItem.StartOfRun = DateTime.UtcNow;
                RunResult? result = null;
                string details = string.Empty;

                DateTime startDateTime = await _logManager.InformationAsync<ImporterWorker>(database, "Starting import of {0}", queueItem.FilePath).ConfigureAwait(false);

                try
                {
                    using Process? osProcess = Process.Start(processStart);
                    string fileName = Path.GetFileName(queueItem.FilePath);

                    if (osProcess is not null)
                    {
                        // Attaching the process lets the sweep kill it on timeout; until this line
                        // the sweep sees no process for the item.
                        queueItem.Process = osProcess;

                        StringBuilder errorOutput = new StringBuilder();
                        // Lines are appended with no separator between them; the null Data sent at
                        // end of stream adds nothing.
                        osProcess.ErrorDataReceived += (sender, e) => errorOutput.Append(e.Data);

                        osProcess.BeginErrorReadLine();

                        // A stop cancels this wait and throws. The catch below then records
                        // Errored with the exception message; the process itself is not killed
                        // here.
                        await osProcess.WaitForExitAsync(stoppingToken).ConfigureAwait(false);

                        // The {0:F} format with invariant culture gives two decimals: a.csv
                        // running 2.5 minutes gives "a.csv Ran for 2.50 minutes. ".
                        details = string.Format(CultureInfo.InvariantCulture, "{1} Ran for {0:F} minutes. ", (DateTime.UtcNow - queueItem.StartOfRun)?.TotalMinutes, fileName);

                        // A result already present, such as TimedOut from the sweep, is left alone
                        // and result stays null. Otherwise the exit code decides, and a non-zero
                        // code replaces the timing text with the captured error output.
                        if (!importer.LastRunResult.HasValue)
                        {
                            if (osProcess.ExitCode == 0)
                            {
                                result = RunResult.Success;
                            }
                            else
                            {
                                result = RunResult.Errored;
                                
                                details = errorOutput.ToString();
                            }
                        }

                        // Logging follows the exit code whether or not a result was recorded
                        // above.
                        if (osProcess.ExitCode == 0)
                        {
                            await _logManager.InformationAsync<ImporterWorker>(database, startDateTime, "Completed importing {0}", queueItem.FilePath).ConfigureAwait(false);
                        }
                        else
                        {
                            await _logManager.InformationAsync<ImporterWorker>(database, startDateTime, "Failed to import {0} - {1}", queueItem.FilePath, details).ConfigureAwait(false);
                        }
                    }
                    else
                    {
                        // The result stays null here, so this run gives the importer's
                        // LastRunResult no value.
                        await _logManager.InformationAsync<ImporterWorker>(database, startDateTime, "Failed to import {0} - Error creating external process", queueItem.FilePath).ConfigureAwait(false);
                    }
                }
                catch (Exception ex)
                {
                    result = RunResult.Errored;
                    details = ex.Message;

                    await _logManager.ErrorAsync<ImporterWorker>(database, startDateTime, "Failed to complete {0}", queueItem.FilePath).ConfigureAwait(false);
                }
                finally
                {
                    // The check is repeated under the lock because the sweep may have written
                    // TimedOut after the unlocked check above, and the first result written must
                    // win.
                    await importer.Lock.WaitAsync().ConfigureAwait(false);
                    try
                    {
                        if (!importer.LastRunResult.HasValue)
                        {
                            importer.LastRunResult = result;
                            importer.LastRunDetails = details;
                        }
                    }
                    finally
                    {
                        importer.Lock.Release();

                        // Removal comes last, after the lock is released, and runs even if the
                        // writes above throw. The item leaves the manager once its run is over.
                        await _importerFileManager.RemoveAsync(queueItem.FilePath).ConfigureAwait(false);
                    }
                }
            }, stoppingToken);
        }

        /// <summary>
        /// Walks every tracked item once. Items with an unknown database, or without both an
        /// importer and an attached process, are removed with a warning. Running items past their
        /// timeout are killed. Each item with a known database triggers a status save for that
        /// database.
        /// </summary>
        private async Task CleanUpImportsAsync()
        {
            DateTime startDateTime = await _logManager.DebugAsync<ImporterWorker>("Checking file import activity").ConfigureAwait(false);

            foreach (var item in _importerFileManager.GetAll())
            {
                var database = _databaseManager.GetById(item.DatabaseId);

                if (database is not null)
                {
                    try
                    {
                        var importer = database.Importers.GetValueOrDefault(item.ImporterId);

                        if (importer is not null && item.Process is not null)
                        {
                            // For example, a run started at 10:00 under a 30-minute timeout is
                            // killed on the first sweep after 10:30. Items with no StartOfRun are
                            // never timed out here.
                            if (item.StartOfRun.HasValue && item.StartOfRun.Value.AddMinutes(importer.TimeOutInMinutes) < DateTime.UtcNow)
                            {
                                await _logManager.WarningAsync<ImporterWorker>(database, "File import timed out ({0} minutes) and was killed. {1}", importer.TimeOutInMinutes, item.FilePath).ConfigureAwait(false);

                                // The result is written before the kill, so the run task, woken by
                                // the process exit, finds TimedOut already set and keeps it.
                                await importer.Lock.WaitAsync().ConfigureAwait(false);
                                try
                                {
                                    importer.LastRunResult = RunResult.TimedOut;

                                    importer.LastRunDetails = $"File Import of {Path.GetFileName(item.FilePath)} timed out ({importer.TimeOutInMinutes} minutes) and was killed.";
                                }
                                finally
                                {
                                    importer.Lock.Release();

                                    // Kill(true) ends the whole process tree, not only the
                                    // importer program. It sits in the finally, so the kill
                                    // happens even if the writes above throw.
                                    item.Process.Kill(true);
                                }
                            }
                        }
                        else
                        {
                            // This branch is also taken for an item whose process is not attached
                            // yet.
                            await _importerFileManager.RemoveAsync(item.FilePath).ConfigureAwait(false);
                            await _logManager.WarningAsync<ImporterWorker>(database, "Stopping file import as the Importer is no longer active {0}", item.FilePath).ConfigureAwait(false);
                        }

                        // FileCount values come from the previous CountQueueAsync pass, because
                        // counting runs after this sweep.
                        var fileCount = database.Importers.Sum(x => x.Value.FileCount);

                        var repository = _serviceStatusRepositoryFunc(database);

                        // The fourth argument is true here and false in the count pass. A database
                        // with several tracked items is saved once per item.
                        await repository.SaveAsync(ConfigurationSettings.FileImporterApplicationName, fileCount > 0, fileCount == 0, true, fileCount).ConfigureAwait(false);
                    }
                    catch (Exception ex)
                    {
                        // An error on one item is logged and the sweep moves on to the next item.
                        await _logManager.ErrorAsync<ImporterWorker>(database, ex, "Error cleaning {0}, {1}", item.FilePath, item.DatabaseId).ConfigureAwait(false);
                    }
                }
                else
                {
                    await _importerFileManager.RemoveAsync(item.FilePath).ConfigureAwait(false);
                    await _logManager.WarningAsync<ImporterWorker>("Stopping file import as Database {1} does not exist. {0}", item.FilePath, item.DatabaseId).ConfigureAwait(false);
                }
            }

            await _logManager.DebugAsync<ImporterWorker>(startDateTime, "Completed checking file import activity").ConfigureAwait(false);
        }

        /// <summary>
        /// Counts files in every importer folder of every database and stores each count in
        /// FileCount for the next sweep. It saves one status per database and returns the grand
        /// total. Importers with no Location are skipped, and a folder that cannot be read keeps
        /// its previous FileCount.
        /// </summary>
        private async Task<int> CountQueueAsync()
        {
            int count = 0;

            foreach (var database in _databaseManager.GetAll())
            {
                int databaseCount = 0;

                foreach (var importer in database.Importers.Values)
                {
                    if (!string.IsNullOrEmpty(importer.Location))
                    {
                        try
                        {
                            var files = GetFiles(importer.Location);

                            importer.FileCount = files.Count();
                            databaseCount += importer.FileCount;
                        }
                        catch (Exception ex)
                        {
                            await _logManager.ErrorAsync<ImporterWorker>(database, ex, "Error counting files in importer {0}", importer.Location).ConfigureAwait(false);
                        }
                    }
                }

                try
                {
                    var repository = _serviceStatusRepositoryFunc(database);

                    await repository.SaveAsync(ConfigurationSettings.FileImporterApplicationName, databaseCount > 0, databaseCount == 0, false, databaseCount).ConfigureAwait(false);

                    // The count is added only after the save succeeds. A database whose save
                    // throws is left out of the total and can cause the long rest even with files
                    // waiting.
                    count += databaseCount;
                }
                catch (Exception ex)
                {
                    await _logManager.ErrorAsync<ImporterWorker>(database, ex, "Error updating Dashboard widget").ConfigureAwait(false);
                }

                // This call sits outside any try, so an error here aborts the pass into the loop's
                // error handler and skips the remaining databases.
                await _databaseManager.UpdateFileCountsAsync(database).ConfigureAwait(false);
            }

            await _logManager.DebugAsync<ImporterWorker>("There are {0} files waiting to be imported", count).ConfigureAwait(false);

            return count;
        }

        [ExcludeFromCodeCoverage(Justification = "External dependency not tested")]
        protected virtual IEnumerable<string> GetFiles(string path)
        {
            // Only the folder itself is searched, not its subfolders; because the method is
            // virtual, a subclass can supply the listing.
            return Directory.GetFiles(path, string.Empty, SearchOption.TopDirectoryOnly);
        }
    }
}

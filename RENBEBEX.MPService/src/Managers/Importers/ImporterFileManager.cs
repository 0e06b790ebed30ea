/*
 * Picks the next file to import by scanning each database's importers for files in their folder,
 * and tracks picked-up files until they are released. GetNextAsync walks the databases and calls
 * CheckForFileAsync for each importer, which lists the folder through the overridable GetFiles and
 * skips paths already held. The first new path is registered in the shared active-import map and
 * returned. Callers must pass each returned item's path to RemoveAsync when done, which notifies
 * hub clients and disposes the item. Importer run status set during a scan is copied back to the
 * stored importer under its lock.
 */
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Domain.Enums.Processes;
using RENBEBEX.MPService.Domain.Importers;
using RENBEBEX.MPService.Interfaces.Managers.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Importers;
using RENBEBEX.MPService.Interfaces.Managers.Logging;
using RENBEBEX.MPService.Interfaces.Services.Hubs;
using RENBEBEX.MPService.Services.Hubs;
using Microsoft.AspNetCore.SignalR;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.MPService.Managers.Importers
{
    public class ImporterFileManager : IImporterFileManager, IDisposable
    {
        /// <summary>
        /// Keyed by file path. An entry lives from pickup in GetNextAsync until RemoveAsync or
        /// disposal, and its keys stop the same file being handed out twice.
        /// </summary>
        private readonly ConcurrentDictionary<string, FileQueueItem> _activeImports = [];

        private readonly ILogManager _logManager;
        private readonly IDatabaseManager _databaseManager;
        private readonly IHubContext<NotificationHub, IHubClient> _hubContext;

        public ImporterFileManager(ILogManager logManager, IDatabaseManager databaseManager, IHubContext<NotificationHub, IHubClient> hubContext)
        {
            _logManager = logManager;
            _databaseManager = databaseManager;
            _hubContext = hubContext;
        }

        /// <summary>
        /// Returns the first file found across all databases and importers, or null when none is
        /// ready. Order follows the database list and each importer dictionary's enumeration.
        /// </summary>
        public async Task<FileQueueItem> GetNextAsync(bool excludeDatabases)
        {
            var databases = _databaseManager.GetAll();
            if (excludeDatabases)
            {
                // With excludeDatabases, a database with any active import is skipped. For
                // example, if a file from database A is active and A and B exist, only B's
                // importers are scanned.
                var activeDatabases = _activeImports.Values.Select(x => x.DatabaseId).ToList();
                databases = databases.Where(x => !activeDatabases.Contains(x.Id));
            }

            foreach (var database in databases)
            {
                foreach (var importer in database.Importers.Values)
                {
                    // A file found here returns at once, so later importers and databases are not
                    // checked on this call.
                    var nextFileTuple = await CheckForFileAsync(database, importer).ConfigureAwait(false);
                    if (nextFileTuple.Item1)
                    {
                        var file = new FileQueueItem
                        {
                            FilePath = nextFileTuple.Item2,
                            DatabaseId = database.Id,
                            ImporterId = importer.Id
                        };

                        // The path is the key; if the path is already present, the existing entry
                        // stays and this item is disposed instead of being returned.
                        if (_activeImports.TryAdd(file.FilePath, file))
                        {
                            await _logManager.InformationAsync<ImporterFileManager>(database, "Picking up file {0}", file.FilePath).ConfigureAwait(false);
                            return file;
                        }

                        file.Dispose();
                    }

                    // Save last run result back to the database if it changed
                    // This is important to reset Errored status so that it can be retried
                    var originalDb = _databaseManager.GetById(database.Id);
                    if (originalDb != null)
                    {
                        if (originalDb.Importers.TryGetValue(importer.Id, out var storedImporter))
                        {
                            // Writes to the stored importer go through its semaphore so other
                            // users of that lock see both fields change together.
                            await storedImporter.Lock.WaitAsync().ConfigureAwait(false);
                            try
                            {
                                storedImporter.LastRunDetails = importer.LastRunDetails;
                                storedImporter.LastRunResult = importer.LastRunResult;
                            }
                            finally
                            {
                                storedImporter.Lock.Release();
                            }
                        }
                    }
                }
            }

            return null; // No file ready to import
        }

        /// <summary>
        /// The immutable list is a separate collection, so callers can enumerate it while imports
        /// are added or removed.
        /// </summary>
        public IEnumerable<FileQueueItem> GetAll() => _activeImports.Values.ToImmutableList();
        public IEnumerable<FileQueueItem> GetForDatabase(Guid databaseId) => _activeImports.Values.Where(x => x.DatabaseId == databaseId).ToImmutableList();

        public int NumberOfImports => _activeImports.Count;

        /// <summary>
        /// A path that is not active does nothing and sends no notification. Clients are told which
        /// database changed before the item is disposed.
        /// </summary>
        public async Task RemoveAsync(string filePath)
        {
            if (_activeImports.TryRemove(filePath, out var item))
            {
                await _hubContext.Clients.All.ActiveImportsUpdatedAsync(item.DatabaseId).ConfigureAwait(false);
                item.Dispose();
            }
        }

        /// <summary>
        /// Returns true with the first unclaimed path, or false with null. Listing failures are
        /// caught and recorded on the importer as Errored instead of being thrown.
        /// </summary>
        private async Task<Tuple<bool, string>> CheckForFileAsync(Database database, Importer importer)
        {
            string nextFile = null;
            if (!string.IsNullOrEmpty(importer.Location))
            {
                try
                {
                    var activeFiles = _activeImports.Keys;
                    // Get the list of files in the directory that are not already being processed
                    var files = GetFiles(importer.Location);
                    // The filter is lazy, so the active keys are compared when Any and ElementAt
                    // enumerate it.
                    files = files.Where(x => !activeFiles.Contains(x));

                    // Reset errored status to allow retry
                    if (importer.LastRunResult == RunResult.Errored)
                    {
                        importer.LastRunDetails = string.Empty;
                        importer.LastRunResult = RunResult.Success;
                    }

                    if (files.Any())
                    {
                        // Get the next file in the directory
                        nextFile = files.ElementAt(0);
                        // Takes the first remaining entry in the order GetFiles returned.
                        return new Tuple<bool, string>(true, nextFile);
                    }
                }
                catch (Exception ex)
                {
                    // The exception message is kept as the run details so the copy-back in
                    // GetNextAsync stores it.
                    await _logManager.ErrorAsync<ImporterFileManager>(database, "Error checking for files for Importer {0}", importer.Name).ConfigureAwait(false);
                    importer.LastRunDetails = ex.Message;
                    importer.LastRunResult = RunResult.Errored;
                }
            }
            else
            {
                // A blank location only logs a warning and leaves the importer's run status
                // unchanged.
                await _logManager.WarningAsync<ImporterFileManager>(database, "Importer location is missing. {0}", importer.Name).ConfigureAwait(false);
            }

            return new Tuple<bool, string>(false, nextFile); // No file to import
        }

        #region IDisposable

        private bool _disposedValue = false;

        [ExcludeFromCodeCoverage(Justification = "Disposable pattern does not need testing")]
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls are ignored once disposal has run.
            if (!_disposedValue)
            {
                if (disposing)
                {
                    foreach (var item in _activeImports.Values)
                    {
                        item.Dispose();
                    }
                }

                // Clearing runs on both the Dispose and finalizer paths, but only the Dispose path
                // disposes the items first.
                _activeImports.Clear();

                _disposedValue = true;
            }
        }

        [ExcludeFromCodeCoverage(Justification = "Disposable pattern does not need testing")]
        ~ImporterFileManager()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: false);
        }

        [ExcludeFromCodeCoverage(Justification = "Disposable pattern does not need testing")]
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Virtual Methods for Testing

        /// <summary>
        /// Virtual so tests can supply file lists without touching the file system.
        /// </summary>
        [ExcludeFromCodeCoverage(Justification = "External dependency does not need testing")]
        protected virtual IEnumerable<string> GetFiles(string directory)
        {
            // Only the importer folder itself is searched, not its subfolders.
            return System.IO.Directory.GetFiles(directory, string.Empty, System.IO.SearchOption.TopDirectoryOnly);
        }

        #endregion
    }
}

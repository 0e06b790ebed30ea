/*
 * Watches the import folders named in each database's auto-import list, queues files that appear
 * there, and starts a configured external importer process for each queued file, up to a maximum
 * number at once. Three timers drive the work: every 5 seconds the queue is processed, every 10
 * seconds importers are re-read from the databases and missing watchers are created, and every 60
 * seconds folders are rescanned, old web uploads are removed and unprocessed web uploads are
 * written into import folders. Watcher events and the rescans both enter through
 * AddFileToFileQueue, which drops duplicates and raises a per-database status count; each removal
 * from the queue lowers it again. FileQueue and MpImporterList are shared across timer, watcher
 * and process-exit threads. When more than one lock is held, the importer lock comes before the
 * queue lock, and the queue lock before the status lock.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Entities;
using RENBEBEX.DAL.Entities.FileUploader;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.MPService.Common;
using MPServiceCommon;
using NLog;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Timers;
using System.Xml.Serialization;

namespace RENBEBEX.MPService
{
    /// <summary>
    /// Owns the folder watchers, the file queue, the started importer processes and three timers.
    /// Dispose stops the watchers and timers.
    /// </summary>
    public class FileImportManager : IDisposable
    {
        /// <summary>
        /// Supplies MaxImporters, the importer executable path, the 8.3 filename switch, the web
        /// upload retention days and the recheck and timeout settings.
        /// </summary>
        private readonly ConfigFile _configFile;
        /// <summary>
        /// One watcher per import folder, matched by Path. Read and changed only under
        /// _fileSystemWatcherLock, because watcher callbacks and timers run on different threads.
        /// </summary>
        private List<FileSystemWatcher> fileSystemWatchers = new List<FileSystemWatcher>();
        /// <summary>
        /// Files waiting for, undergoing or finished with import. Guarded by
        /// _checkFileAlreadyInQueueLock. Readers such as ProcessFileQueue and ProcessEnd work on a
        /// ToList copy.
        /// </summary>
        public List<ImportFile> FileQueue;
        /// <summary>
        /// Static, so every instance shares one logger.
        /// </summary>
        public static RENBEBEX.MPService.Common.Logger Logger = new RENBEBEX.MPService.Common.Logger();

        /// <summary>
        /// ProcessFileQueue returns at once while this is true. Being static, it applies to every
        /// instance.
        /// </summary>
        internal static bool _shutdownRequested;
        /// <summary>
        /// Importer processes started by GenerateNewMpImporterProcess, including exited ones until
        /// they are cleaned out. Its Count is compared with MaxImporters. Entries are linked to
        /// queued files through Process.Handle. Guarded by _generateNewImporterProcessOrThreadLock.
        /// </summary>
        public List<Process> MpImporterList;

        /// <summary>
        /// Runs ProcessFileQueue every 5 seconds. System.Timers.Timer raises Elapsed on thread-pool
        /// threads, so a slow pass can overlap the next one.
        /// </summary>
        internal Timer _fileQueueMonitor;
        /// <summary>
        /// Runs RecheckImporters every 10 seconds.
        /// </summary>
        internal Timer _importerCheck;
        /// <summary>
        /// Runs the folder rescan, the old-upload removal and the upload download every 60 seconds.
        /// </summary>
        internal Timer _importerCleanupTimer;

        /// <summary>
        /// RecheckImporters and ImporterCleanup do nothing while this is null or empty.
        /// </summary>
        public ConnectionFile ConnectionFile;
        /// <summary>
        /// Each database carries its own ImporterList, which maps an import folder to an
        /// auto-import ID.
        /// </summary>
        public List<MP5Database> Databases;

        /// <summary>
        /// Guards FileQueue. It is taken after _generateNewImporterProcessOrThreadLock when both
        /// are held.
        /// </summary>
        private readonly object _checkFileAlreadyInQueueLock = new object();
        /// <summary>
        /// Guards MpImporterList and the capacity check, so that two callers cannot both see a free
        /// slot and exceed MaxImporters.
        /// </summary>
        private readonly object _generateNewImporterProcessOrThreadLock = new object();
        /// <summary>
        /// Taken inside the queue lock around calls that change the status count.
        /// </summary>
        private static readonly object _updateListQueueLock = new object();
        /// <summary>
        /// Static, so it serialises watcher list access across all instances.
        /// </summary>
        private static readonly object _fileSystemWatcherLock = new object();

        /// <summary>
        /// Builds the timers and enables them straight away, so the first queue pass can come 5
        /// seconds after construction.
        /// </summary>
        public FileImportManager(ConnectionFile myConnections, List<MP5Database> myDatabaseList, ConfigFile testConfigFile)
        {
            MpImporterList = new List<Process>();
            _configFile = testConfigFile;
            ConnectionFile = myConnections;
            Databases = myDatabaseList;

            _fileQueueMonitor = new Timer();
            _fileQueueMonitor.Elapsed += FileQueueMonitor_Elapsed;
            _importerCheck = new Timer();
            _importerCheck.Elapsed += ImporterCheck_Elapsed;
            _importerCleanupTimer = new Timer();
            _importerCleanupTimer.Elapsed += ImporterCleanup_Elapsed;

            
            // BeginInit and EndInit bracket the interval settings. Enabled is set only after
            // EndInit, so each timer starts with its final interval.
            _fileQueueMonitor.BeginInit();
            _importerCheck.BeginInit();
            _importerCleanupTimer.BeginInit();
            _fileQueueMonitor.Interval = 5000;
            _importerCheck.Interval = 10000;
            _importerCleanupTimer.Interval = 60000;
            _fileQueueMonitor.EndInit();
            _importerCheck.EndInit();
            _importerCleanupTimer.EndInit();
            _fileQueueMonitor.Enabled = true;
            _importerCheck.Enabled = true;
            _importerCleanupTimer.Enabled = true;
            FileQueue=new List<ImportFile>();
        }

        /// <summary>
        /// Passes the database list and the importer limits from the config to the service status
        /// store. It is kept apart from the constructor and must be called by the owner.
        /// </summary>
        public void InitialiseServiceStatus()
        {
            var statusRepository = new BOL.EF_Repositories.ServiceStatusRepository();
            statusRepository.InitFileImporter(Databases, _configFile.MaxImporters,
                _configFile.ImporterRecheckInMinutes, _configFile.ImporterTimeoutInMinutes);
        }

        /// <summary>
        /// For each usable database, reads its auto-import definitions, registers any new importer
        /// and starts a watcher for it. For an importer already known, it creates a watcher again
        /// if none is listed for its folder. A failure for one database is logged, and the loop
        /// moves on to the next.
        /// </summary>
        public void RecheckImporters()
        {
            Logger.Write("RecheckImporters fired", LogLevel.Trace);


            if (ConnectionFile != null) Logger.Write($"myConnections contains {ConnectionFile?.Count} entries", LogLevel.Trace);
            Logger.Write($"myDatabaseList contains {Databases.Count} entries", LogLevel.Trace);

            // This is checked only after the logging, so the counts are logged even when nothing
            // will be done.
            if (ConnectionFile == null || ConnectionFile.Count <= 0) return;

            foreach (var database in Databases)
            {
                // Gateway databases and databases flagged with login issues are skipped entirely.
                if (!database.IsGatewayDatabase && !database.LoginIssues)
                    try
                    {
                        using (var repository = new BOL.EF_Repositories.AutoImportRepository(database.ServerName,
                            database.DatabaseName, database.UserName, database.Password, database.WinAuth))
                        {
                            IReadOnlyList<sp_ListAutoImport_Result> databaseListAutoImport;

                            try
                            {
                                databaseListAutoImport = repository.GetAutoImports();
                            }
                            catch (Exception e)
                            {
                                Logger.Write(LogLevel.Error,
                                    "Importers - Failed to connect to {0} via {1} with reason {2}",
                                    database.DatabaseName, database.WinAuth ? "WinAuth" : "SQLAuth", e.ToString());
                                // The rethrow sends control to the outer catch. A connection
                                // failure is therefore logged twice: once with the auth mode here,
                                // and once as a general update failure.
                                throw;
                            }

                            foreach (var autoImport in databaseListAutoImport)
                            {
                                var importInfo = new MP5Database.ImporterDetails
                                {
                                    ImportFolder = autoImport.sLocation,
                                    ImportID = autoImport.lAutoImportID,
                                    ImporterName = autoImport.sName
                                };


                                // Importers are matched by ImportID only. When an ID is already
                                // known, the stored details, including their ImportFolder, are
                                // kept and the freshly read values are dropped.
                                var details = database.ImporterList.FirstOrDefault(x => x.ImportID == importInfo.ImportID);

                                //new watcher add
                                if (details == null)
                                {
                                    database.AddImporter(importInfo);
                                    CreateWatcher(importInfo);
                                }
                                else //existing watcher check
                                {
                                    FileSystemWatcher fileSystemWatcher;
                                    lock (_fileSystemWatcherLock)
                                    {
                                        // The lookup is an exact, case-sensitive string comparison
                                        // of the watcher Path against the stored folder.
                                        fileSystemWatcher =
                                            fileSystemWatchers.FirstOrDefault(x => x.Path == details.ImportFolder);
                                    }
                                    if (fileSystemWatcher == null)
                                    {
                                        // This is the path by which a watcher dropped by
                                        // FileWatchErrorEvent is replaced on the next 10-second
                                        // check.
                                        CreateWatcher(details);
                                    }

                                }

                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Write(LogLevel.Error,
                            "Importers - Could not update importers for {0} with reason {1} ",
                            database.DatabaseName, e.ToString());
                    }
            }
        }

        /// <summary>
        /// A missing folder is logged and skipped, with no watcher made. The next RecheckImporters
        /// pass tries again, because no watcher for that path will be found. The watcher uses the
        /// default filter and covers only the top-level folder. Only create, error and rename
        /// events are handled.
        /// </summary>
        private void CreateWatcher(MP5Database.ImporterDetails details)
        {
            if (!Directory.Exists(details.ImportFolder))
            {
                Logger.Write(LogLevel.Error,
                    details.ImporterName + " - Import Folder: '" + details.ImportFolder +
                    "' is not a valid path!");
                return;
            }

            var watcher = new FileSystemWatcher(details.ImportFolder);
            watcher.Created += FileCreatedEvent;
            watcher.Error += FileWatchErrorEvent;
            watcher.Renamed += FileWatchRenameEvent;
            watcher.EnableRaisingEvents = true;
            lock (_fileSystemWatcherLock)
            {
                fileSystemWatchers.Add(watcher);
            }
            Logger.Write("Started watching folder '" + details.ImportFolder + "'");
        }

        /// <summary>
        /// On a watcher error, removes the watcher with the same Path from the list. This lets
        /// RecheckImporters create a new one on its next pass.
        /// </summary>
        private void FileWatchErrorEvent(object sender, ErrorEventArgs e)
        {
            try
            {
                var fileSystemWatcher = (FileSystemWatcher)sender;
                if (fileSystemWatcher != null)
                {
                    var path = fileSystemWatcher.Path;

                    lock (_fileSystemWatcherLock)
                    {
                        if (fileSystemWatchers != null)
                        {
                            // The sender is looked up again by Path, so whichever listed watcher
                            // has that folder is the one removed.
                            fileSystemWatcher = fileSystemWatchers.FirstOrDefault
                                (x => x != null && x.Path == path);
                            if (fileSystemWatcher != null)
                            {
                                fileSystemWatchers.Remove(fileSystemWatcher);

                            }
                        }

                    }
                    Logger.Write("Stopped watching " + path);
                }
            }
            catch (Exception exception)
            {
                Logger.Write("Error cleaning up FileWatcher " + exception?.ToString(), LogLevel.Error);
            }
        }
        /// <summary>
        /// Removes a watcher only when a renamed item's old full path equals a watcher's Path. The
        /// log line is written whether or not a watcher matched.
        /// </summary>
        private void FileWatchRenameEvent(object sender, RenamedEventArgs e)
        {
            if (e != null)
            {
                lock (_fileSystemWatcherLock)
                {
                    if (fileSystemWatchers != null)
                    {
                        var fileSystemWatcher = fileSystemWatchers.FirstOrDefault
                            (x => x != null && x.Path == e.OldFullPath);
                        if (fileSystemWatcher != null)
                        {
                            fileSystemWatchers.Remove(fileSystemWatcher);

                        }
                    }

                }
                Logger.Write("Stopped watching " + e.OldFullPath);
            }


        }

        /// <summary>
        /// Raising is turned off while the new file is queued and turned back on in finally. If
        /// turning it back on throws, every importer pointing at this folder is removed from every
        /// database, and the handler is detached.
        /// </summary>
        public void FileCreatedEvent(object sender, FileSystemEventArgs e)
        {
            var fileSystemWatcher = (FileSystemWatcher)sender;

            try
            {
                // The same watcher is not re-entered while this file is queued. Creations in this
                // interval raise no event here, but the 60-second ImporterCleanup rescan still
                // queues them.
                fileSystemWatcher.EnableRaisingEvents = false;
                var fullFilePath = e.FullPath;

                // When set, the queued path is the Windows 8.3 short form, for example
                // "C:\LONGFOLDER\report file.csv" becoming "C:\LONGFO~1\REPORT~1.CSV". That path
                // is later passed to the importer.
                if (_configFile.UseEightPointThreeTypeFilenames)
                {
                    var builder = new StringBuilder(1000);
                    // The return value is not read. The builder holds whatever the call wrote, up
                    // to 1000 characters.
                    GetShortPathName(e.FullPath, builder, 1000);
                    fullFilePath = builder.ToString();
                }

                AddFileToFileQueue(fullFilePath);
            }
            catch (Exception ex)
            {
                Logger.Write(ex.Message + "- Location: FileCreatedEvent()", LogLevel.Error);
            }
            finally
            {
                try
                {
                    fileSystemWatcher.EnableRaisingEvents = true;
                }
                catch (Exception)
                {

                    //directory must no longer exist

                    //remove database(s) with this installation path
                    //IE there may be more than one database having the "bad" installation path
                    var soonToBeZombieDatabase = Databases.Where(x => x.ImporterList.Any(y => y.ImportFolder == fileSystemWatcher.Path)).ToList();

                    // Importers are removed from the databases first; only afterwards is this
                    // watcher itself stopped.
                    foreach (var db in soonToBeZombieDatabase)
                    {
                        //get the bad importer
                        var badImporter = db.ImporterList.Where(x => x.ImportFolder == fileSystemWatcher.Path).ToList();

                        foreach (var badImp in badImporter)
                        {
                            db.RemoveImporter(badImp);
                        }

                    }
                    //stop watching the folder
                    fileSystemWatcher.EnableRaisingEvents = false;
                    fileSystemWatcher.Created -= FileCreatedEvent;

                }
            }
        }

        /// <summary>
        /// Files in a folder that matches no importer are dropped without logging. A file counts as
        /// a duplicate when its path matches ignoring case and its CreationDateTime is equal. A
        /// file replaced with a new creation time is therefore queued again. Each successful add
        /// raises that database's status count by one.
        /// </summary>
        public void AddFileToFileQueue(string fullFilePath)
        {
            var databaseAndImport = FindDatabaseAndImporterMatchingFilePath(fullFilePath);

            if (databaseAndImport == null) return;

            var newFile = new ImportFile(databaseAndImport.Item1, databaseAndImport.Item2, fullFilePath);

            Logger.Write("In AddFileToFileQueue for " + fullFilePath, LogLevel.Debug);

            // The duplicate check and the Add run under one lock, so two callers cannot both add
            // the same file.
            lock (_checkFileAlreadyInQueueLock)
            {
                Logger.Write("Inside lock _checkFileAlreadyInQueueLock for " + fullFilePath, LogLevel.Debug);

                var bFileAlreadyInQueue =
                                FileQueue.Any(f => f.FilePath.ToUpperInvariant() == newFile.FilePath.ToUpperInvariant()
                                && f.CreationDateTime == newFile.CreationDateTime);
                Logger.Write($"bIsInQueue is set to {bFileAlreadyInQueue}, new file creation time is {newFile.CreationDateTime:yyyyMMddHHmmssFFF} and new file filepath is {newFile.FilePath}", LogLevel.Debug);
                if (FileQueue.Count == 0) Logger.Write("Nothing in file queue right now", LogLevel.Debug);
                foreach (var item in FileQueue)
                {
                    Logger.Write($"FileQueue contents: item.name is {item.FilePath} and item.datetime is {item.CreationDateTime:yyyyMMddHHmmssFFF}", LogLevel.Debug);
                }
                if (bFileAlreadyInQueue)
                {
                    Logger.Write("File is already in queue, so not adding again", LogLevel.Debug);
                    return;
                }

                Logger.Write("File was not in filequeue, adding it as path " + newFile.FilePath + " ", LogLevel.Debug);


                // New files go to the end of the list, which gives ProcessFileQueue its first-in,
                // first-out order.
                FileQueue.Add(newFile);

                Logger.Write("File '" + newFile.FilePath +
                              "' added to process list. " + $"Auto import id={newFile.Importer.ImportID}. " +
                              "Database " + newFile.Database.DatabaseName);




                //here we need to update the enterprise database to reflect incremeting the file queue count
                var statusRepository = new BOL.EF_Repositories.ServiceStatusRepository();
                // The status lock is taken inside the queue lock, matching the order in
                // ProcessEnd.
                lock (_updateListQueueLock)
                {
                    statusRepository.UpdateFileImporterServiceStatusIncrementFileCount(newFile.Database);
                }
            }
        }

        /// <summary>
        /// Compares the file's directory with each importer's ImportFolder, ignoring case. The
        /// first database in list order that matches wins. For example, "C:\In\a.csv" matches an
        /// importer with folder "c:\in". Returns null when Databases is null or nothing matches.
        /// </summary>
        public Tuple<MP5Database, MP5Database.ImporterDetails> FindDatabaseAndImporterMatchingFilePath(string fullFilePath)
        {
            if (Databases == null) return null;
            foreach (var database in Databases)
                try
                {
                    var importer = database.ImporterList.FirstOrDefault(x =>
                        string.Equals(x.ImportFolder, Path.GetDirectoryName(fullFilePath),
                            StringComparison.InvariantCultureIgnoreCase));

                    if (importer != null) return new Tuple<MP5Database, MP5Database.ImporterDetails>(database, importer);
                }
                catch (PathTooLongException)
                {
                    // A too-long path is caught per database, so the loop goes on and the method
                    // ends with null.
                    Logger.Write("Ignoring importer due to file path longer than system-defined maximum length - " +
                                 fullFilePath, LogLevel.Error);
                }

            return null;
        }

        /// <summary>
        /// The catch here logs anything ProcessFileQueue lets escape, so the timer keeps firing.
        /// </summary>
        private void FileQueueMonitor_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                ProcessFileQueue();
            }
            catch (Exception ex)
            {
                Logger.Write(ex.Message + "- Location: FileQueueMonitor_Elapsed()", LogLevel.Error);
            }
        }

        /// <summary>
        /// Cleans the process list, then walks a snapshot of the queue. Pending files are started.
        /// Importing files are checked against their process. Imported files are dropped. Removals
        /// and moves to the back are applied after the walk, so the walk never changes the list it
        /// is reading.
        /// </summary>
        public void ProcessFileQueue()
        {
            if (_shutdownRequested != false) return;
            try
            {
                Logger.Write("Processing File Queue", LogLevel.Trace);

                // Both locks are held so the importer list and the queue are seen together. This
                // order matches ImportFile and IsFileBeingProcessedByMpImporter taking the
                // importer lock alone.
                lock (_generateNewImporterProcessOrThreadLock)
                lock (_checkFileAlreadyInQueueLock)
                {
                    ProcessManager.CleanImporterProcessList(MpImporterList, FileQueue);
                }

                var filesToRemove = new List<ImportFile>();
                var filesToMoveToBackOfQueue = new List<ImportFile>();

                // Clone FileQueue to a new list before we iterate through it, so we can modify the queue within the loop
                List<ImportFile> fileQueue;
                lock (_checkFileAlreadyInQueueLock)
                {
                    fileQueue = FileQueue.ToList();
                }

                foreach (var file in fileQueue)
                    switch (file.ImportStatus)
                    {
                        // A pending file whose file has gone is dropped. Otherwise ImportFile
                        // starts a process when a slot is free. When all slots are in use, the
                        // file stays Pending and is tried again on the next 5-second pass.
                        case MPServiceCommon.ImportFile.EImportStatus.Pending:
                            if (!File.Exists(file.FilePath))
                            {
                                Logger.Write("File no longer exists so not generating new thread to process it and removing from queue", LogLevel.Trace);
                                filesToRemove.Add(file);
                                continue;
                            }
                            bool errorOccurred = false;
                            ImportFile(file, ref errorOccurred);
                            // Inside a switch within foreach, "continue" and "break" both move on
                            // to the next file here. The flag changes nothing in this loop.
                            if (errorOccurred) continue;
                            break;
                        // An Importing file that still exists and has no running importer was not
                        // moved by the importer. It is reset to Pending and queued again.
                        case MPServiceCommon.ImportFile.EImportStatus.Importing:
                            if (!File.Exists(file.FilePath))
                            {
                                FinishProcessingFileOrRemoveFromQueueIfNoProcessExistsInMpImporter(file, filesToRemove);
                                continue;
                            }
                            else if (IsFileBeingProcessedByMpImporter(file))
                            {
                                // The importer is still running, so the file is left as it is.
                                continue;
                            }
                            else
                            //file still exists so we need to get the file back in the queue
                            {
                                //  return file to pending so that we restart/retry the process again
                                file.ImportStatus = MPServiceCommon.ImportFile.EImportStatus.Pending;
                                filesToMoveToBackOfQueue.Add(file);
                                Logger.Write(
                                    "A problem occurred whilst importing the file '" + file.FilePath +
                                    "'. The file may be locked.", LogLevel.Warn);
                            }

                            break;
                        // Files set to Imported, by ProcessEnd or otherwise, leave the queue in
                        // this pass.
                        case MPServiceCommon.ImportFile.EImportStatus.Imported:
                            filesToRemove.Add(file);
                            continue;
                        // An unknown status throws, and the outer catch logs it. The pass then
                        // ends before any removals or moves are applied.
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                // Removals come before moves, and both use the same queue lock as
                // AddFileToFileQueue.
                RemoveCompletedFilesFromQueue(filesToRemove);
                MoveFilesToBackOfQueue(filesToMoveToBackOfQueue);
            }

            catch (Exception ex_M)
            {
                Logger.Write("Error in ProcessFileQueue(): " + ex_M?.ToString(), LogLevel.Error);
            }
        }

        /// <summary>
        /// The status count is lowered only when Remove actually removed the file. A file already
        /// gone from the queue is therefore never counted down twice.
        /// </summary>
        private void RemoveCompletedFilesFromQueue(List<ImportFile> filesToRemove)
        {
            Logger.Write("FilesToRemove contains " + filesToRemove.Count, LogLevel.Trace);
            foreach (var file in filesToRemove)
            {
                Logger.Write("Removing from queue file: " + file.FilePath, LogLevel.Trace);
                lock (_checkFileAlreadyInQueueLock)
                {
                    var success = FileQueue.Remove(file);
                    var statusRepository = new BOL.EF_Repositories.ServiceStatusRepository();

                    if (success)
                    {
                        statusRepository.UpdateFileImporterServiceStatusDecrementFileCount(file.Database);
                    }
                }
            }
        }

        /// <summary>
        /// A file is removed and then re-added through AddFileToFileQueue, which puts it at the
        /// end. The status count is decremented on removal, and the re-add increments it again.
        /// </summary>
        private void MoveFilesToBackOfQueue(IReadOnlyCollection<ImportFile> filesToMoveToBackOfQueue)
        {
            // Re-adding can drop a file. If its folder no longer maps to an importer,
            // AddFileToFileQueue returns without adding, and the file stays out of the queue.
            Logger.Write("FilesToMoveToBackOfQueue contains " + filesToMoveToBackOfQueue.Count, LogLevel.Trace);
            foreach (var file in filesToMoveToBackOfQueue)
            {
                lock (_checkFileAlreadyInQueueLock)
                {
                    if (FileQueue.Remove(file))
                    {
                        new BOL.EF_Repositories.ServiceStatusRepository().UpdateFileImporterServiceStatusDecrementFileCount(file.Database);
                    }
                }
                AddFileToFileQueue(file.FilePath);
            }
        }

        /// <summary>
        /// Called when an Importing file no longer exists. If its process still runs, nothing
        /// happens. If an exited process with its handle is listed and has a FileName, ProcessEnd
        /// is run directly to settle the status. Otherwise the file is dropped as unresolvable.
        /// </summary>
        private void FinishProcessingFileOrRemoveFromQueueIfNoProcessExistsInMpImporter(ImportFile file,
            List<ImportFile> filesToRemove)
        {
            var isFileBeingProcessedByMpImporter = IsFileBeingProcessedByMpImporter(file);
            if (isFileBeingProcessedByMpImporter) return;

            var exitedProcess = GetExitedProcess(file);

            // Cater for situations where the file has finished being imported by MPImporter, but the Exit Event was missed or did not take.
            // Happens on large, long-running File Imports.
            // When this happens, the file's Filename field is blank, because the process no longer exists.            
            // If the file has an ExitedProcess, set it to ImportComplete and the file will be removed from the Queue at the end of processing.
            if (exitedProcess != null && exitedProcess.StartInfo.FileName != "")
            {
                // ProcessEnd is called synchronously here, so the status changes before this pass
                // finishes. The file then leaves the queue on a later pass when it is Imported.
                if (file.ImportStatus == MPServiceCommon.ImportFile.EImportStatus.Importing) ProcessEnd(exitedProcess, new EventArgs());
            }
            //Can't determine file status, remove from queue.
            else
            {
                Logger.Write("File '" + file.FileName +
                             "' was marked as being Imported, however, no import process could be located and the Filename to be run by the process is empty. Removing file form the Process List. Original Path: " +
                             file.FilePath + ". Database " + file.Database.DatabaseName + ". AutoImport: " +
                             file.Importer.ImporterName + ".", LogLevel.Warn);
                filesToRemove.Add(file);
            }
        }

        /// <summary>
        /// Matches by the handle stored when the process was started. A handle reset to zero by
        /// ProcessEnd matches no listed process.
        /// </summary>
        private bool IsFileBeingProcessedByMpImporter(ImportFile f)
        {
            var isFileBeingProcessed = false;
            lock (_generateNewImporterProcessOrThreadLock)
            {
                foreach (var o in MpImporterList)
                    if (o.Handle == f.ImporterHandle && !o.HasExited)
                    {
                        isFileBeingProcessed = true;
                    }
            }
            return isFileBeingProcessed;
        }

        /// <summary>
        /// If several exited processes share the handle, the last one in the list is returned.
        /// </summary>
        private Process GetExitedProcess(ImportFile file)
        {
            Process exitedProcess = null;
            lock (_generateNewImporterProcessOrThreadLock)
            {
                foreach (var o in MpImporterList)
                    if (o.Handle == file.ImporterHandle && o.HasExited)
                    {
                        exitedProcess = o;
                    }
            }
            return exitedProcess;
        }

        /// <summary>
        /// Windows API call. It writes the short path into shortName, whose capacity in characters
        /// is given by cbShortName.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern int GetShortPathName(
            string pathName,
            StringBuilder shortName,
            int cbShortName
        );

        /// <summary>
        /// Starts an importer for the file when fewer than MaxImporters processes are listed. The
        /// ref flag is true only when the limit was hit. Exited processes still in MpImporterList
        /// count against the limit until they are cleaned out.
        /// </summary>
        public void ImportFile(ImportFile file, ref bool maxImportersReached)
        {
            maxImportersReached = false;
            try
            {
                Logger.Write("Importer is processing  " + MpImporterList.Count + " files, Maximum Importers is set to " +
                             MonitorProService.ConfigFile.MaxImporters, LogLevel.Trace);

                lock (_generateNewImporterProcessOrThreadLock)
                {
                    // Checking and starting under one lock keeps the list from growing past
                    // MaxImporters when calls overlap.
                    if (MpImporterList.Count < _configFile.MaxImporters)
                    {

                        GenerateNewMpImporterProcess(file);

                    }
                    else
                    {
                        Logger.Write(
                            "Maximum number of importers already in use, so waiting until later to deal with this file",
                            LogLevel.Trace);
                        maxImportersReached = true;
                    }
                }
            }

            catch (Exception ex_M)
            {
                Logger.Write(ex_M?.ToString() + "- Location: ImportFile()", LogLevel.Error);
            }
        }

        /// <summary>
        /// Builds the importer command line. Without a meiFile, the line uses /SERVER and
        /// /DATABASE; with one, it uses /CONN. Windows auth adds /WINAUTH; otherwise quoted /USER
        /// and /PASSWORD are added. For example, server S, database D, file C:\In\a.csv, ID 7 and
        /// Windows auth give /SERVER=S /DATABASE=D /FILE="C:\In\a.csv" /AUTOIMPORTID=7 /WINAUTH.
        /// </summary>
        private void GenerateNewMpImporterProcess(ImportFile file)
        {
            var newP = new Process();
            newP.StartInfo.FileName = _configFile.FileImporterPath;
            var quotedFilePath = QuoteArgument(file.FilePath);
            if (string.IsNullOrEmpty(file.Database.meiFile))
            {
                if (file.Database.WinAuth)
                {
                    newP.StartInfo.Arguments = "/SERVER=" + file.Database.ServerName +
                                               " /DATABASE=" + file.Database.DatabaseName + " /FILE=" +
                                               quotedFilePath + $" /AUTOIMPORTID={file.Importer.ImportID} " +
                                               "/WINAUTH";
                }
                else
                {
                    newP.StartInfo.Arguments = "/SERVER=" + file.Database.ServerName +
                                               " /DATABASE=" + file.Database.DatabaseName + " /FILE=" +
                                               quotedFilePath + $" /AUTOIMPORTID={file.Importer.ImportID} " +
                                               "/USER=" + QuoteArgument(file.Database.UserName) +
                                               " /PASSWORD=" + QuoteArgument(file.Database.Password);
                }

            }
            else
            {
                if (file.Database.WinAuth)
                {
                    newP.StartInfo.Arguments = "/CONN=" + file.Database.meiFile +
                                               " /FILE=" + quotedFilePath + $" /AUTOIMPORTID={file.Importer.ImportID} " +
                                               "/WINAUTH";
                }
                else
                {
                    newP.StartInfo.Arguments = "/CONN=" + file.Database.meiFile +
                                               " /FILE=" + quotedFilePath + $" /AUTOIMPORTID={file.Importer.ImportID} " +
                                               "/USER=" + QuoteArgument(file.Database.UserName) +
                                               " /PASSWORD=" + QuoteArgument(file.Database.Password);
                }
            }

            // A process with identical arguments is not started twice, and neither is one for a
            // file that has vanished. In both cases the file's status is left unchanged.
            if (!MpImporterList.Any(x => x.StartInfo.Arguments == newP.StartInfo.Arguments) &&
                File.Exists(file.FilePath))
            {
                // Exited fires only when EnableRaisingEvents is set before Start. That event is
                // what lets ProcessEnd settle the file.
                newP.EnableRaisingEvents = true;
                newP.Exited += ProcessEnd;
                newP.Start();
                MpImporterList.Add(newP);
                file.ImportStatus = MPServiceCommon.ImportFile.EImportStatus.Importing;
                // The handle is the only link between the queued file and its process. ProcessEnd,
                // IsFileBeingProcessedByMpImporter and GetExitedProcess all match on it.
                file.ImporterHandle = newP.Handle;
                Logger.Write("Importer : Importing file '" + file.FilePath + "'. Database: '" + file.Database.DatabaseName +
                             "'. Auto Import: '" + file.Importer.ImporterName + "'.");
            }
        }

        /// <summary>
        /// Settles the file whose ImporterHandle matches the exited process. Exit code 0 with the
        /// file gone gives Imported. Exit code 0 with the file still present gives Pending and
        /// clears the handle. A nonzero code gives Pending if the file remains, otherwise Imported.
        /// The process itself is not removed from MpImporterList here.
        /// </summary>
        public void ProcessEnd(object sender, EventArgs e)
        {
            try
            {
                var thisProcess = sender as Process;
                if (thisProcess == null) return;

                // This runs on a thread-pool thread from Exited. It takes both locks in the order
                // AddFileToFileQueue takes them, and it works on a copy of the queue.
                lock (_checkFileAlreadyInQueueLock)
                lock (_updateListQueueLock)
                {
                    var files = FileQueue.ToList();

                    // At most one file is taken; if several share the handle, only the first in
                    // queue order is updated.
                    var file = files.FirstOrDefault(x => x.ImporterHandle == thisProcess.Handle);
                    if (file != null)
                    {
                        if (thisProcess.ExitCode == 0)
                        {
                            if (!File.Exists(file.FilePath))
                            {
                                Logger.Write("Importer has finished importing file '" + file.FileName + "'. Database: '" +
                                             file.Database.DatabaseName + "'. Auto Import: '" + file.Importer.ImporterName + "'." +
                                             $"TimeTaken={(thisProcess.ExitTime - thisProcess.StartTime).TotalSeconds} seconds",
                                    LogLevel.Info);
                                file.ImportStatus = MPServiceCommon.ImportFile.EImportStatus.Imported;
                                // The count is decremented by RemoveCompletedFilesFromQueue when
                                // this file leaves FileQueue.
                            }
                            else
                            {
                                Logger.Write("Importer process failed to move file '" + file.FileName +
                                             "'. Another attempt will be made to import the file. Database: '" + file.Database.DatabaseName +
                                             "'. Auto Import: '" + file.Importer.ImporterName + "'.", LogLevel.Info);
                                file.ImportStatus = MPServiceCommon.ImportFile.EImportStatus.Pending;
                                file.ImporterHandle = IntPtr.Zero;
                            }
                         
                        }
                        else
                        {
                            Logger.Write(
                                $"Exit Code: {thisProcess.ExitCode}. " +
                                "Importer finished unexpectedly whilst importing file '" + file.FileName + "'. Database: '" +
                                file.Database.DatabaseName + "'. Auto Import: '" + file.Importer.ImporterName + "'.",
                                LogLevel.Error);
                            // After a failed exit with the file still present, the handle is left
                            // as it was. IsFileBeingProcessedByMpImporter then finds the process
                            // exited, so the Pending file is not treated as running.
                            file.ImportStatus = File.Exists(file.FilePath)
                                ? MPServiceCommon.ImportFile.EImportStatus.Pending
                                : MPServiceCommon.ImportFile.EImportStatus.Imported;
                        }
                    }
                    else
                    {
                        Logger.Write("FileList does not contain file with the Process Handle", LogLevel.Warn); ;
                    }
                }
            }
            catch (Exception ex_M)
            {
                Logger.Write("ProcessEnd(): " + ex_M?.ToString(), LogLevel.Error);
            }
        }

        /// <summary>
        /// Errors are handled per database inside RecheckImporters.
        /// </summary>
        private void ImporterCheck_Elapsed(object sender, ElapsedEventArgs e)
        {
            Logger.Write("ImporterCheck_Elapsed fired", LogLevel.Trace);
            RecheckImporters();
            
        }

        /// <summary>
        /// The three steps run in this order in every cycle. Files written by
        /// DownloadUnprocessedFiles are queued through watcher events or by the next cycle's
        /// rescan.
        /// </summary>
        private void ImporterCleanup_Elapsed(object sender, ElapsedEventArgs e)
        {
            Logger.Write("ImporterCleanup_Elapsed fired", LogLevel.Trace);
            ImporterCleanup();
            RemoveOutdatedFiles();
            DownloadUnprocessedFiles();
        }

        /// <summary>
        /// Lists the top-level files of every existing import folder and passes each one through
        /// AddFileToFileQueue. Files already queued with the same creation time are skipped there.
        /// This picks up files the watchers missed, including those created while raising was
        /// turned off.
        /// </summary>
        public void ImporterCleanup()
        {
            var allFilesInTheFolders = new List<ImportFile>();
            if (ConnectionFile != null && ConnectionFile.Count > 0)
            {
                foreach (var db in Databases)
                    try
                    {
                        // A copy of the importer list is walked, because RecheckImporters and
                        // FileCreatedEvent can change it on other threads.
                        var importerDetailsList = db.ImporterList.ToList();
                        foreach (var import in importerDetailsList)
                        {
                            if (Directory.Exists(import.ImportFolder))
                            {
                                var files = Directory.GetFiles(import.ImportFolder, "*.*", SearchOption.TopDirectoryOnly);
                                try
                                {
                                    // Directory.GetFiles returns full paths, and Path.Combine
                                    // returns its second argument when that is rooted. The
                                    // combined value is therefore the file's own path.
                                    allFilesInTheFolders.AddRange(files.Select(f =>
                                    new ImportFile(db, import, Path.Combine(import.ImportFolder, f))));
                                }
                                catch (PathTooLongException)
                                {
                                    Logger.Write(
                                        "Ignoring importer due to file path longer than system-defined maximum length - " + import.ImportFolder,
                                        LogLevel.Error);
                                }

                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Write(
                            $"Failed to check importers on : {db.DatabaseName}. Exception: {e}",
                            LogLevel.Error);
                    }
                
            }

            // Queuing runs after all folders are listed and outside the per-database try, so an
            // exception here ends the rest of the loop.
            foreach (var file in allFilesInTheFolders) AddFileToFileQueue(file.FilePath);
        }

        /// <summary>
        /// The count includes exited processes still in the list, so it can exceed the number
        /// actually running.
        /// </summary>
        public int GetCurrentProcessCount()
        {
            var slotsCurrentlyInUse = 0;
            if (MpImporterList != null)
                slotsCurrentlyInUse = Convert.ToInt32(MpImporterList.Count);

            return slotsCurrentlyInUse;
        }

        /// <summary>
        /// Writes each unprocessed web upload into the matching importer's folder and marks it
        /// processed. The optional parameters are for tests. A testDatabase replaces this
        /// instance's Databases with one blank database that has a dummy importer on testFolder,
        /// and testProcessed is the value written into Processed.
        /// </summary>
        public void DownloadUnprocessedFiles(string testFolder = "", bool testProcessed = true, DataDBContext testDatabase = null)
        {
            Logger.Write("Downloading unprocessed files", LogLevel.Trace);
            if (testDatabase != null)
            {
                Databases = new List<MP5Database>();
                if (Databases != null && Databases.Count == 0)
                {
                    Databases.Add(new MP5Database());
                }
            }
            foreach (var database in Databases)
            {
                try
                {
                    Logger.Write("Downloading unprocessed files: checking db " + database.DatabaseName, LogLevel.Trace);
                    // Gateway databases and those with login issues are skipped, as in
                    // RecheckImporters.
                    if (database.IsGatewayDatabase || database.LoginIssues)
                    {
                        continue;
                    }
                    DataDBContext dbContext;
                    if (testDatabase == null)
                    {
                        ISettings mySettings = new BOL.SettingsNonWeb();
                        mySettings.DatabaseDetails = new usp_Database_Load_Result()
                        {
                            ServerName = database.ServerName,
                            DatabaseName = database.DatabaseName,
                            Username = database.UserName,
                            Password = database.Password,
                            IsWinAuth = database.WinAuth
                        };
                        var connectionString = database.DatabaseCS;
                        mySettings.CurrentConnectionString = connectionString;

                        dbContext = DalManager.MP5DAL(mySettings);
                    }
                    else
                    {
                        //use the testDatabase
                        dbContext = testDatabase;

                        // This dummy importer is added to the database's ImporterList, so the loop
                        // below treats testFolder as an import folder.
                        var importInfoDummy = new MP5Database.ImporterDetails { ImportFolder = testFolder };
                        database.AddImporter(importInfoDummy);

                    }

                    var dbSet = dbContext.WebFileUploads;
                    // All unprocessed uploads of the database are loaded once. They are then
                    // filtered per importer by AutoImportId.
                    var unprocessedFiles = dbSet.Where(record => record.Processed == false).ToList();

                    // Importers whose folder does not exist are skipped. Their uploads stay
                    // unprocessed for a later cycle.
                    foreach (var import in database.ImporterList)
                    {
                        if (Directory.Exists(import.ImportFolder))
                        {
                            ProcessFilesToDownloadForImporter(import, dbContext, unprocessedFiles, testFolder, testProcessed);
                        }
                    }

                }
                catch (Exception e)
                {
                    Logger.Write(
                            $"Failed to download unprocessed files for : {database.DatabaseName}. Exception: {e}",
                            LogLevel.Error);
                }
            }
        }

        /// <summary>
        /// For each upload with this importer's ID, writes its bytes to a timestamped name in the
        /// folder and sets Processed. Changes are saved after every upload. An upload is skipped
        /// when a file with its original name already exists in the folder.
        /// </summary>
        private void ProcessFilesToDownloadForImporter(MP5Database.ImporterDetails importerDetails, DataDBContext database, List<WebFileUpload> unprocessedFiles, string testFolder, bool testProcessed)
        {
            var filesForImporter = unprocessedFiles.Where(file => file.AutoImportId == importerDetails.ImportID);

            foreach (var unprocessedFile in filesForImporter)
            {
                // A non-empty testFolder replaces the importer's folder.
                var directory = !string.IsNullOrEmpty(testFolder) == true ? testFolder : importerDetails.ImportFolder;
                try
                {
                    var filePath = directory + "\\" + GenerateNewFilename(unprocessedFile.FileName);
                    // Existence is checked against the original name, while the file is written
                    // under the timestamped name from GenerateNewFilename.
                    bool fileAlreadyExists = File.Exists(directory + "\\" + unprocessedFile.FileName);

                    if (!fileAlreadyExists)
                    {
                        try
                        {
                            using (var fs =
                                System.IO.File.Create(filePath))
                            {
                                try
                                {
                                    var bytes = unprocessedFile.FileContent;
                                    fs.Write(bytes, 0, bytes.Length);
                                    // Processed is set only after a full write. After a failed
                                    // write, the upload stays unprocessed and is tried again next
                                    // cycle.
                                    unprocessedFile.Processed = testProcessed;
                                    Logger.Write("Downloaded the file: " + filePath, LogLevel.Info);
                                }
                                catch (Exception e)
                                {
                                    // The stream is closed first so that the partial file can be
                                    // deleted inside the using block.
                                    fs.Dispose();
                                    File.Delete(filePath);
                                    Logger.Write(
                                        $"Problem while writing to the file: {e}",
                                        LogLevel.Error);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Write(
                                $"Couldn't create the file: {e}",
                                LogLevel.Error);
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Write(
                        "Couldn't download the file: " + unprocessedFile.FileName + " to the " + directory + ". " +
                        $"Exception: {e}",
                        LogLevel.Error);
                }

                // SaveChanges runs once per upload, including skipped ones. Each successful
                // download is committed before the next begins.
                database.SaveChanges();
            }
        }

        /// <summary>
        /// For each usable database, asks the context to remove web uploads older than
        /// RemoveWebFileUploadsOlderThanInDays. A testDatabase replaces Databases with one blank
        /// database, as in DownloadUnprocessedFiles.
        /// </summary>
        public void RemoveOutdatedFiles(DataDBContext testDatabase = null)
        {
            Logger.Write("Removing Outdated files", LogLevel.Trace);
            if (testDatabase != null)
            {
                Databases = new List<MP5Database>();
                if (Databases != null && Databases.Count == 0)
                {
                    Databases.Add(new MP5Database());
                }
            }
            var daysOutdated = _configFile.RemoveWebFileUploadsOlderThanInDays;

            Logger.Write(
                $"Removing outdated files older than {daysOutdated} days",
                LogLevel.Trace);
            foreach (var database in Databases)
            {
                try
                {
                    if (database.IsGatewayDatabase || database.LoginIssues)
                    {
                        continue;
                    }
                    DataDBContext dbContext;
                    if (testDatabase == null)
                    {
                        ISettings mySettings = new BOL.SettingsNonWeb();
                        mySettings.DatabaseDetails = new usp_Database_Load_Result()
                        {
                            ServerName = database.ServerName,
                            DatabaseName = database.DatabaseName,
                            Username = database.UserName,
                            Password = database.Password,
                            IsWinAuth = database.WinAuth
                        };
                        var connectionString = database.DatabaseCS;
                        mySettings.CurrentConnectionString = connectionString;
                        dbContext = DalManager.MP5DAL(mySettings);

                    }
                    else
                    {
                        //use the testDatabase
                        dbContext = testDatabase;

                        var importInfoDummy = new MP5Database.ImporterDetails();
                        database.AddImporter(importInfoDummy);

                    }

                    try
                    {
                        // A failure here is logged per database, so the other databases are still
                        // processed.
                        dbContext.RemoveOldWebFiles(daysOutdated);
                    }
                    catch (Exception e)
                    {
                        Logger.Write(
                            $"Couldn't remove the files. Exception: {e} ",
                            LogLevel.Error);
                    }

                }
                catch (Exception e)
                {
                    Logger.Write(
                            $"Failed to remove outdated files for : {database.DatabaseName}. Exception: {e}",
                            LogLevel.Error);

                }

            }
        }

        /// <summary>
        /// Quotes one argument for the Windows command-line parser. Backslashes before a quote are
        /// doubled, plus one more to escape the quote. Trailing backslashes are doubled before the
        /// closing quote. All other backslashes stay literal. For example, a"b gives "a\"b",
        /// C:\dir\ gives "C:\dir\\", and null gives "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            var builder = new StringBuilder("\"");
            var backslashes = 0;
            foreach (var c in value ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Pending backslashes are written only when a non-backslash character arrives.
                // Their count depends on whether that character is a quote: two before a quote
                // give five backslashes and the quote.
                builder.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                builder.Append(c);
            }
            // Any run of backslashes at the end is doubled, so the closing quote is not read as
            // escaped.
            builder.Append('\\', backslashes * 2);
            builder.Append('"');
            return builder.ToString();
        }

        /// <summary>
        /// Inserts the local time into the name: "report.csv" becomes
        /// "report[yyyy-MM-dd-HH-mm-ss].csv", with the placeholders filled in. The stamp uses
        /// invariant digits, so different uploads of one name land in different files unless they
        /// fall in the same second.
        /// </summary>
        private static string GenerateNewFilename(string currentFilename)
        {
            var currentDateTime = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss", CultureInfo.InvariantCulture);
            return string.Format(
                CultureInfo.CurrentCulture,
                "{0}[{1}]{2}",
                Path.GetFileNameWithoutExtension(currentFilename),
                currentDateTime,
                Path.GetExtension(currentFilename));
        }

        #region IDisposable Support
        /// <summary>
        /// Makes a second Dispose call do nothing.
        /// </summary>
        private bool disposedValue = false;
        /// <summary>
        /// Disposes the watchers under their lock, clears the list and closes the three timers.
        /// Started importer processes are neither stopped nor removed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    lock (_fileSystemWatcherLock)
                    {
                        foreach (var watcher in fileSystemWatchers)
                        {
                            watcher.Dispose();
                        }

                        fileSystemWatchers.Clear();
                    }
                    _fileQueueMonitor.Close();
                    _importerCheck.Close();
                    _importerCleanupTimer.Close();
                }


                disposedValue = true;
            }
        }
        /// <summary>
        /// Standard dispose pattern. There is no finalizer, and SuppressFinalize only applies to
        /// derived types that add one.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}

#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Timers;
using RENBEBEX.BOL;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.MPService.Common.BOL.EF_Repositories;
using RENBEBEX.MPService.Common.BOL.EF_Repositories.EF_Repository_Helper_Classes;
using RENBEBEX.MPService.Common.BOL.MetExceedanceCalculatorStuff;
using RENBEBEX.MPService.Common.BOL.Status;
using RENBEBEX.MPService.Common.BOL.TemplateStuff;
using RENBEBEX.MPService.Common.Interficies;
using RENBEBEX.MPService.Common.Interface;
using RENBEBEX.MPImporter;
using LumenWorks.Framework.IO.Csv;
using Microsoft.VisualBasic;
using MPImport;
using MPServiceCommon;
using LogLevel = NLog.LogLevel;

#endregion

namespace MonitorProService
{
    public class FileImportManager
    {
        public static Logger Logger = new Logger();
        private readonly MPServiceCommon.ConfigFile _configFile;
        private readonly object _generateNewImporterProcessOrThreadLock = new object();
        private readonly object _checkFileAlreadyInQueueLock = new object();

        internal static bool ShutdownRequested = false;
        private static readonly object _updateListQueueLock = new object();

        public List<ImportFile> FileQueue;
        public List<Process> MpImporterList;
        public List<Thread> SqlImporterThreads;

        internal System.Timers.Timer FileQueueMonitor;
        internal System.Timers.Timer ImporterCheck;
        internal System.Timers.Timer ImporterCleanupTimer;

        public ConnectionFile ConnectionFile;
        public List<MP5Database> Databases;


        public FileImportManager(ConnectionFile myConnections, List<MP5Database> myDatabaseList, MPServiceCommon.ConfigFile testConfigFile)
        {
            MpImporterList = new List<Process>();
            SqlImporterThreads = new List<Thread>();

            _configFile = testConfigFile;
            ConnectionFile = myConnections;
            Databases = myDatabaseList;

            // Watch import folders.
            FileQueueMonitor = new System.Timers.Timer();
            FileQueueMonitor.Elapsed += FileQueueMonitor_Elapsed;

            // Check current importers.
            ImporterCheck = new System.Timers.Timer();
            ImporterCheck.Elapsed += ImporterCheck_Elapsed;

            // File Cleanup timer
            ImporterCleanupTimer = new System.Timers.Timer();
            ImporterCleanupTimer.Elapsed += ImporterCleanup_Elapsed;

            // Initialise timers.
            ((System.ComponentModel.ISupportInitialize)(FileQueueMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ImporterCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ImporterCleanupTimer)).BeginInit();

            FileQueueMonitor.Interval = 5000;
            ImporterCheck.Interval = 10000;
            ImporterCleanupTimer.Interval = 60000;

            ((System.ComponentModel.ISupportInitialize)(FileQueueMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ImporterCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ImporterCleanupTimer)).EndInit();

            // Start timers.
            FileQueueMonitor.Enabled = true;
            ImporterCheck.Enabled = true;
            ImporterCleanupTimer.Enabled = true;
            FileQueue = new List<ImportFile>();
        }

        public void InitialiseServiceStatus()
        {
            var statusRepo = new ServiceStatusRepository();
            statusRepo.InitFileImporter(Databases, _configFile);
        }

        public void RecheckImporters()
        {
            Logger.Write("RecheckImporters fired", LogLevel.Trace);
            if (ConnectionFile != null)
            {
                Logger.Write("myConnections contains " + ConnectionFile?.Count + " entries",
                    LogLevel.Trace);
            }

            Logger.Write("myDatabaseList contains " + Databases.Count + " entries", LogLevel.Trace);
            if (ConnectionFile == null || ConnectionFile.Count <= 0) return;
            // Loop through Databases for active auto imports.

            foreach (MP5Database database in Databases.Where(database => !database.IsGatewayDatabase))
            {
                try
                {
                    AutoImportRepository autoImportRepo =
                        new AutoImportRepository(database.ServerName, database.DatabaseName, database.UserName,
                            database.Password, database.WinAuth);

                    IReadOnlyList<sp_ListAutoImport_Result> results;
                    try
                    {
                        results = autoImportRepo.GetAutoImports();
                    }
                    catch (Exception e)
                    {
                        Logger.Write(LogLevel.Error,
                            "Importers - Failed to connect to {0} via {1} with reason {2}", database.DatabaseName,
                            database.WinAuth ? "WinAuth" : "SQLAuth", e.ToString());
                        throw;
                    }

                    foreach (sp_ListAutoImport_Result result in results)
                    {
                        string folderPath = result.sLocation;
                        var importer = new MP5Database.ImporterDetails
                        {
                            ImportFolder = folderPath,
                            ImportID = result.lAutoImportID,
                            ImporterName = result.sName
                        };
                        if (database.ImporterList.Contains(importer)) continue;
                        database.AddImporter(importer);
                        if (!Directory.Exists(folderPath))
                        {
                            Logger.Write(LogLevel.Error,
                                importer.ImporterName + " - Import Folder: '" + folderPath +
                                "' is not a valid path!");
                            continue;
                        }

                        // Create new watcher.
                        var watcher = new FileSystemWatcher(importer.ImportFolder);
                        watcher.Created += FileCreatedEvent;
                        watcher.EnableRaisingEvents = true;
                        Logger.Write("Started watching folder '" + folderPath + "'");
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

        public void FileCreatedEvent(object sender, FileSystemEventArgs e)
        {
            var watcher = (FileSystemWatcher) sender;
            try
            {
                watcher.EnableRaisingEvents = false;
                String filePath = e.FullPath;
                if (_configFile.UseDesktopImporter && _configFile.UseEightPointThreeTypeFilenames)
                {
                    var shortFileNameSb = new StringBuilder(1000);
                    GetShortPathName(e.FullPath, shortFileNameSb, 1000);
                    filePath = shortFileNameSb.ToString();
                }

                AddFileToFileQueue(filePath);
            }
            catch (Exception err)
            {
                Logger.Write(err.Message + "- Location: FileCreatedEvent()", LogLevel.Error);
            }
            finally
            {
                watcher.EnableRaisingEvents = true;
            }
        }


        public void AddFileToFileQueue(String fullFilePath)
        {
            Tuple<MP5Database, MP5Database.ImporterDetails> data = FindDatabaseAndImporterMatchingFilePath(fullFilePath);
            if (data == null)
            {
                return;
            }

            var newFile = new ImportFile(data.Item1, data.Item2, fullFilePath);

            Logger.Write("In AddFileToFileQueue for " + fullFilePath, LogLevel.Debug);
            lock (_checkFileAlreadyInQueueLock)
            {
                Logger.Write("Inside lock _checkFileAlreadyInQueueLock for " + fullFilePath, LogLevel.Debug);
                bool bIsInQueue = FileQueue.Any(f =>
                    f.FilePath.ToLower() == newFile.FilePath.ToLower() &&
                    f.CreationDateTime == newFile.CreationDateTime);

                Logger.Write(
                    string.Format(
                        "bIsInQueue is set to {0}, new file creation time is {1:yyyyMMddHHmmssFFF} and new file filepath is {2}",
                        bIsInQueue,
                        newFile.CreationDateTime,
                        newFile.FilePath), LogLevel.Debug);

                if (FileQueue.Count == 0)
                {
                    Logger.Write("Nothing in file queue right now", LogLevel.Debug);
                }

                foreach (ImportFile item in FileQueue)
                {
                    Logger.Write(
                        string.Format("FileQueue contents: item.name is {0} and item.datetime is {1:yyyyMMddHHmmssFFF}",
                            item.FilePath, item.CreationDateTime), LogLevel.Debug);
                }

                if (bIsInQueue == true)
                {
                    Logger.Write("File is already in queue, so not adding again", LogLevel.Debug);
                    return;
                }

                Logger.Write("File was not in filequeue, adding it as path " + newFile.FilePath + " ", LogLevel.Debug);
                FileQueue.Add(newFile);

                Logger.Write("File '" + newFile.FilePath + "' added to process list. " +
                             string.Format("Auto import id={0}. ", newFile.Importer.ImportID) +
                             "Database " + newFile.Database.DatabaseName);

                var service = new ServiceStatusRepository();
                lock (_updateListQueueLock)
                {
                    service.UpdateFileImporterServiceStatusIncrementFileCount(newFile.Database);
                }
            }
        }


        public Tuple<MP5Database, MP5Database.ImporterDetails> FindDatabaseAndImporterMatchingFilePath(
            string fullFilePath)
        {
            if (Databases == null)
            {
                return null;
            }

            foreach (MP5Database database in Databases)
            {
                MP5Database.ImporterDetails importer =
                    database.ImporterList.FirstOrDefault(
                        x => string.Equals(x.ImportFolder, Path.GetDirectoryName(fullFilePath),
                            StringComparison.InvariantCultureIgnoreCase));

                if (importer != null)
                {
                    return new Tuple<MP5Database, MP5Database.ImporterDetails>(database, importer);
                }
            }
            return null;
        }

        private void FileQueueMonitor_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                ProcessFileQueue();
            }
            catch (Exception err)
            {
                Logger.Write(err.Message + "- Location: FileQueueMonitor_Elapsed()", LogLevel.Error);
            }
        }

        public void ProcessFileQueue()
        {
            if (ShutdownRequested)
            {
                return;
            }
            try
            {
                Logger.Write("Processing File Queue", LogLevel.Trace);
                // If we're using a Desktop Importer.
                if (_configFile.UseDesktopImporter)
                {
                    lock (_generateNewImporterProcessOrThreadLock)
                    lock (_checkFileAlreadyInQueueLock)
                    {
                        ProcessManager.CleanImporterProcessList(MpImporterList, FileQueue);
                    }
                }
                else
                {
                    //this just removes any threads from SqlImporterThreads that are no longer alive, so we can use the count value to calculate how many import threads are currently running
                    RemoveOldThreadsFromSQLImporterThreadsList(SqlImporterThreads);
                }

                var filesToRemove = new List<ImportFile>();
                var filesToMoveToBackOfQueue = new List<ImportFile>();
                List<ImportFile> fileQueue;
                lock (_checkFileAlreadyInQueueLock)
                {
                    fileQueue = FileQueue.ToList();
                }
                // fileQueue may be being added to, so just cos i enumerate over fileQueue, it doesn't mean everything from fileQueue is transferred to filesToRemove and filesToMoveToBackOfQueue

                foreach (var file in fileQueue)
                {
                    switch (file.ImportStatus)
                    {
                        case MPServiceCommon.ImportFile.EImportStatus.NotImported:
                            if (!File.Exists(file.FilePath))
                            {
                                Logger.Write(
                                    "File no longer exists so not generating new thread to process it and removing from queue",
                                    LogLevel.Trace);
                                filesToRemove.Add(file);
                            }
                            else
                            {
                                bool isMaxImportersReached = false;
                                ImportFile(file, ref isMaxImportersReached);
                                if (isMaxImportersReached)
                                {
                                    // already importing maximum number of files
                                    break;
                                }
                            }
                            break;
                        case MPServiceCommon.ImportFile.EImportStatus.Importing:
                            if (!File.Exists(file.FilePath))
                            {
                                // Checking for a process working on the file was tried, but if /NOPROGRESS is added as part of the running of MPImporter
                                // then getprocessesbyname function doesn't find the process
                                bool useDesktopImporter = Convert.ToBoolean(_configFile.UseDesktopImporter);
                                if (useDesktopImporter)
                                {
                                    FinishProcessingFileOrRemoveFromQueueIfNoProcessExistsInMpImporter(file,
                                        filesToRemove);
                                }
                                else
                                {
                                    ScheduleRemovalFromFileQueueIfNoThreadExistsForSqlImporter(file, filesToRemove);
                                }
                            }
                            else if (_configFile.UseDesktopImporter ? IsFileBeingProcessedByMpImporter(file) : IsFileBeingProcessedBySqlImporter(file))
                            {
                                // The importer is still running, so the file is left as it is.
                            }
                            else
                            {
                                //if the file still exists, move it to the end of the queue so that code in a few lines down can keep manually calling processfilequeue repeatedly
                                //until all files are processed
                                file.ImportStatus = MPServiceCommon.ImportFile.EImportStatus.NotImported;
                                filesToMoveToBackOfQueue.Add(file);
                                // Otherwise lets try reprocessing.
                                Logger.Write(
                                    "A problem occurred whilst importing the file '" + file.FilePath +
                                    "'. The file may be locked.", LogLevel.Warn);
                            }
                            break;

                        case MPServiceCommon.ImportFile.EImportStatus.Imported:
                            filesToRemove.Add(file);
                            break;

                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
                RemoveCompletedFilesFromQueue(filesToRemove);

                MoveFilesToBackOfQueue(filesToMoveToBackOfQueue);
            }
            catch (Exception err)
            {
                Logger.Write("Error in ProcessFileQueue(): " + err, LogLevel.Error);
            }
        }

        private void RemoveCompletedFilesFromQueue(List<ImportFile> filesToRemove)
        {
            Logger.Write(
                "FilesToRemove contains " + filesToRemove.Count, LogLevel.Trace);
            foreach (var file in filesToRemove)
            {
                Logger.Write("Removing from queue file: " + file.FilePath, LogLevel.Trace);
                lock (_checkFileAlreadyInQueueLock)
                {
                    FileQueue.Remove(file);
                }
            }
        }

        private void MoveFilesToBackOfQueue(IReadOnlyCollection<ImportFile> filesToMoveToBackOfQueue)
        {
            Logger.Write(
                "FilesToMoveToBackOfQueue contains " + filesToMoveToBackOfQueue.Count,
                LogLevel.Trace);
            foreach (var file in filesToMoveToBackOfQueue)
            {
                lock (_checkFileAlreadyInQueueLock)
                {
                    // The re-add below counts the file again. A SQL importer thread has already
                    // taken the count down when it ended; a desktop importer's has not.
                    if (FileQueue.Remove(file) && _configFile.UseDesktopImporter)
                    {
                        lock (_updateListQueueLock)
                        {
                            new ServiceStatusRepository().UpdateFileImporterServiceStatusDecrementFileCount(file.Database);
                        }
                    }
                }
                AddFileToFileQueue(file.FilePath);
            }
        }

        private void FinishProcessingFileOrRemoveFromQueueIfNoProcessExistsInMpImporter(ImportFile file,
            List<ImportFile> filesToRemove)
        {
            // Find the import process.
            bool isFileBeingProcessedByMpImporter = IsFileBeingProcessedByMpImporter(file);
            if (isFileBeingProcessedByMpImporter)
            {
                return;
            }
            Process p = GetExitedProcess(file);

            if (p.StartInfo.FileName != "")
            {
                // We haven't adjusted the file's status for some reason. Possibly related to a WMI query problem.
                // This a bit of a catch-all.
                if (file.ImportStatus == MPServiceCommon.ImportFile.EImportStatus.Importing)
                {
                    ProcessEnd(p, new EventArgs());
                }
            }
            else
            {
                Logger.Write(
                    "File '" + file.FileName + "' was marked as being Imported, however, no import process " +
                    "could be located and the Filename to be run by the process is empty. " +
                    "Removing file form the Process List. Original Path: " + file.FilePath +
                    ". Database " + file.Database.DatabaseName + ". AutoImport: " + file.Importer.ImporterName +
                    ".", LogLevel.Warn);
                filesToRemove.Add(file);
            }
        }

        private void ScheduleRemovalFromFileQueueIfNoThreadExistsForSqlImporter(ImportFile file,
            List<ImportFile> filesToRemove)
        {
            bool isFileBeingProcessedBySqlImporter = IsFileBeingProcessedBySqlImporter(file);
            if (isFileBeingProcessedBySqlImporter == false && file.ImportStatus == MPServiceCommon.ImportFile.EImportStatus.Importing)
            {
                Logger.Write(
                    "Thread does not exist, yet import status is importing for file " + file.FilePath +
                    ". Removing file from file queue.");
                filesToRemove.Add(file);
            }
        }

        private bool IsFileBeingProcessedByMpImporter(ImportFile f)
        {
            bool isFileBeingProcessed = false;
            lock (_generateNewImporterProcessOrThreadLock)
            {
                foreach (Process process in MpImporterList)
                {
                    if (process.Handle == f.ImporterHandle &&
                        process.HasExited == false)
                    {
                        isFileBeingProcessed = true;
                    }
                }
            }
            return isFileBeingProcessed;
        }

        private bool IsFileBeingProcessedBySqlImporter(ImportFile f)
        {
            bool isFileBeingProcessedBySqlImporter = false;
            Thread[] threads = SqlImporterThreads.ToArray();
            foreach (Thread thread in threads)
            {
                Logger.Write("checking if managedThreadId " + thread.ManagedThreadId + " matches file threadid " +
                             f.ThreadId, LogLevel.Trace);
                if (thread.ManagedThreadId == f.ThreadId && thread.IsAlive == true)
                {
                    isFileBeingProcessedBySqlImporter = true;
                }
            }

            if (isFileBeingProcessedBySqlImporter == false)
            {
                Logger.Write("No thread was found!", LogLevel.Trace);
            }
            return isFileBeingProcessedBySqlImporter;
        }

        private Process GetExitedProcess(ImportFile file)
        {
            var p = new Process();
            lock (_generateNewImporterProcessOrThreadLock)
            {
                foreach (Process process in MpImporterList)
                {
                    if (process.Handle == file.ImporterHandle &&
                        process.HasExited)
                    {
                        p = process;
                    }
                }
            }
            return p;
        }

        public void ImportFile(ImportFile file, ref bool maxImportersReached)
        {
            maxImportersReached = false;
            try
            {
                if (_configFile.UseDesktopImporter)
                {
                    Logger.Write("Desktop Importer is processing  " + MpImporterList.Count +
                                 " files, Maximum Importers is set to " +
                                 ConfigFile.MaxImporters, LogLevel.Trace);
                }
                else
                {
                    Logger.Write("File Importer is processing " + SqlImporterThreads.Count +
                                 " files, Maximum Importers is set to " +
                                 ConfigFile.MaxImporters, LogLevel.Trace);
                }

                lock (_generateNewImporterProcessOrThreadLock)
                {
                    if (_configFile.UseDesktopImporter)
                    {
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
                    else
                    {
                        if (SqlImporterThreads.Count < _configFile.MaxImporters)
                        {
                            GenerateNewSqlImporterThread(file);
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
            }
            catch (Exception err)
            {
                Logger.Write(err + "- Location: ImportFile()", LogLevel.Error);
            }
        }

        private void GenerateNewSqlImporterThread(ImportFile file)
        {
            Logger.Write("Generating new File Importer thread", LogLevel.Trace);
            var serviceStatusRepository = new ServiceStatusRepository();
            if (!File.Exists(file.FilePath)) return;
            byte[] buffer = File.ReadAllBytes(file.FilePath);
            // file header, correct number of columns etc. are checked at a later time by the WebFileImporter class

            ISettings settings = new SettingsNonWeb();
            settings.DatabaseDetails = new usp_Database_Load_Result()
            {
                ServerName = file.Database.ServerName,
                DatabaseName = file.Database.DatabaseName,
                Username = file.Database.UserName,
                Password = file.Database.Password,
                IsWinAuth = file.Database.WinAuth
            };
            string connectionString = file.Database.DatabaseCS;
            settings.CurrentConnectionString = connectionString;
            MD5 md5 = MD5.Create();
            byte[] fileBytesCopy = buffer.ToArray();
            string fileHash = EmbeddedFileRepository.GenerateMD5Hash(md5, ref fileBytesCopy);
            const int codePage = 1252;
            var sqlFileImporter = new WebFileImporter(settings);
            sqlFileImporter.KeepOriginalFile = true;
            if (buffer.Length == 0)
            {
                Logger.Write("File was empty so moving to NotImported: " + file.FilePath, LogLevel.Info);
                sqlFileImporter.MoveFileToFolder(file.FilePath, "NotImported", "");
            }
            else if (string.IsNullOrEmpty(connectionString))
            {
                Logger.Write("Connection string is empty, so giving up!", LogLevel.Error);
            }
            else
            {
                Logger.Write("About to start new thread", LogLevel.Trace);

                var thread = new Thread(() =>
                {
                    try
                    {
                        Logger.Write("Starting new thread to import file " + file.FilePath);
                        Stopwatch stopWatch = Stopwatch.StartNew();
                        sqlFileImporter.ImportFile(file.FilePath,
                            file.Importer.ImportID,
                            fileHash,
                            buffer,
                            file.FileName,
                            true,
                            "SQL",
                            codePage);
                        file.ImportStatus = MPServiceCommon.ImportFile.EImportStatus.Imported;
                        SqlImporterThreads.Remove(Thread.CurrentThread);
                        stopWatch.Stop();
                        Logger.Write("Finished importing file " + file.FilePath + " after " +
                                     (stopWatch.ElapsedMilliseconds/1000.0) + " seconds ");
                    }
                    catch (MalformedCsvException)
                    {
                        try
                        {
                            Logger.Write(
                                "Failed to parse file " + file.FilePath + " so moving to NotImported folder.",
                                LogLevel.Error);
                            sqlFileImporter.MoveFileToFolder(file.FilePath, "NotImported", "");
                            SqlImporterThreads.Remove(Thread.CurrentThread);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    catch (HeaderRowNotFoundException)
                    {
                        try
                        {
                            Logger.Write("Couldn't find header row for " + file.FilePath +
                                         " so moving to NotImported folder.", LogLevel.Warn);
                            sqlFileImporter.MoveFileToFolder(file.FilePath, "NotImported", "");
                            SqlImporterThreads.Remove(Thread.CurrentThread);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    catch (FileFormatException)
                    {
                        try
                        {
                            Logger.Write(
                                "File format for " + file.FilePath + " not accepted, so moving to NotImported folder.",
                                LogLevel.Warn);
                            sqlFileImporter.MoveFileToFolder(file.FilePath, "NotImported", "");
                            SqlImporterThreads.Remove(Thread.CurrentThread);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    catch (Exception e)
                    {
                        try
                        {
                            Logger.Write("Error occurred processing " + file.FilePath + " so moving to NotImported folder.  Error: " + e,
                                LogLevel.Error);
                            sqlFileImporter.MoveFileToFolder(file.FilePath, "NotImported", "");
                            SqlImporterThreads.Remove(Thread.CurrentThread);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    try
                    {
                        lock (_updateListQueueLock)
                        {
                            serviceStatusRepository.UpdateFileImporterServiceStatusDecrementFileCount(file.Database);
                        }
                    }
                    catch (Exception)
                    {
                    }
                });

                thread.Start();
                SqlImporterThreads.Add(thread);
                file.ImportStatus = MPServiceCommon.ImportFile.EImportStatus.Importing;
                file.ThreadId = thread.ManagedThreadId;
                Logger.Write(
                    "File Importer: Importing file '" + file.FilePath + "'. Database: '" + file.Database.DatabaseName +
                    "'. Auto Import: '" + file.Importer.ImporterName + "'.");
            }
        }

        private void GenerateNewMpImporterProcess(ImportFile file)
        {
            // We need to create a new process.
            // Setup a new process to run the MPImporter stuff.
            var newP = new Process {StartInfo = {FileName = _configFile.FileImporterPath}};

            // Setup the MPImporter command line arguments. Url, file path, username, password, imporid.
            if (string.IsNullOrEmpty(file.Database.meiFile))
            {
                if (file.Database.WinAuth)
                {
                    newP.StartInfo.Arguments = "/SERVER=" + file.Database.ServerName + " " + "/DATABASE=" +
                                               file.Database.DatabaseName + " " + "/FILE=" +
                                               "\"" + file.FilePath + "\" " + string.Format("/AUTOIMPORTID={0} ",
                                                   file.Importer.ImportID) + "/WINAUTH";
                }
                else
                {
                    newP.StartInfo.Arguments = "/SERVER=" + file.Database.ServerName + " " + "/DATABASE=" +
                                               file.Database.DatabaseName + " " + "/FILE=" +
                                               "\"" + file.FilePath + "\" " + string.Format("/AUTOIMPORTID={0} ",
                                                   file.Importer.ImportID) + "/USER=\"" + file.Database.UserName + "\" " +
                                               "/PASSWORD=\"" + file.Database.Password + "\"";
                }
            }
            else
            {
                if (file.Database.WinAuth)
                {
                    newP.StartInfo.Arguments = "/CONN=" + file.Database.meiFile + " " + "/FILE=" +
                                               "\"" + file.FilePath + "\" " +
                                               string.Format("/AUTOIMPORTID={0} ", file.Importer.ImportID) +
                                               "/WINAUTH";
                }
                else
                {
                    newP.StartInfo.Arguments = "/CONN=" + file.Database.meiFile + " " + "/FILE=" +
                                               "\"" + file.FilePath + "\" " +
                                               string.Format("/AUTOIMPORTID={0} ", file.Importer.ImportID) +
                                               "/USER=\"" + file.Database.UserName + "\" " +
                                               "/PASSWORD=\"" + file.Database.Password + "\"";
                }
            }

            if (MpImporterList.Any(x => x.StartInfo.Arguments == newP.StartInfo.Arguments))
            {
                // We've already submitted this process.
                return;
            }

            // Doesn't exist, so now lets double check the file is there.
            if (!File.Exists(file.FilePath))
            {
                // File is not there. So lets just return.
                return;
            }

            // Process exited event catcher.
            // To determine when the process is no longer active.
            newP.EnableRaisingEvents = true;
            newP.Exited += ProcessEnd;

            // All good so lets start the process.
            newP.Start();

            // Add this process to our list, track this process.
            MpImporterList.Add(newP);

            file.ImportStatus = MPServiceCommon.ImportFile.EImportStatus.Importing;
            file.ImporterHandle = newP.Handle;
            Logger.Write("Desktop Importer : Importing file '" + file.FilePath + "'. Database: '" +
                         file.Database.DatabaseName + "'. Auto Import: '" + file.Importer.ImporterName + "'.");
        }

        public void ProcessEnd(object sender, EventArgs e)
        {
            try
            {
                var thisProcess = sender as Process;

                if (thisProcess == null)
                {
                    return;
                }

                var serviceStatusRepository = new ServiceStatusRepository();
                // this is where the async stuff needs be wrapped in a lock, as there's only 1 threaded service
                // timer doesn't get called untiil this method has completed
                lock (_checkFileAlreadyInQueueLock)
                lock (_updateListQueueLock)
                {
                    // Get Files.
                    List<ImportFile> files = FileQueue.ToList();

                    // Get the file which was imported. FilePath is the original path which was seen 
                    // by the file system watcher.We check to see if the file still exists at this path.
                    ImportFile file = files.FirstOrDefault(x => x.ImporterHandle == thisProcess.Handle);

                    //Importer codes: 0 = no issues, 1 = API failure, 2 = file failure, 3 = database error, 4 = connection error, 5 = invalid username or password, 9 = other
                    if (thisProcess.ExitCode == 0)
                    {
                        if (!File.Exists(file.FilePath))
                        {
                            // File was imported, processed and moved sucessfully. If all went well.
                            // This will get the status of the import.
                            Logger.Write("Importer has finished importing file '" + file.FileName +
                                         "'. Database: '" + file.Database.DatabaseName +
                                         "'. Auto Import: '" + file.Importer.ImporterName + "'." +
                                         string.Format("TimeTaken={0} seconds",
                                             DateAndTime.DateDiff(DateInterval.Second,
                                                 thisProcess.StartTime,
                                                 thisProcess.ExitTime, FirstDayOfWeek.Sunday,
                                                 FirstWeekOfYear.Jan1)), LogLevel.Info);
                            file.ImportStatus = MPServiceCommon.ImportFile.EImportStatus.Imported;
                            // N.B. Always keep this code inside the lock(_updatelistqueuelock) section!
                            serviceStatusRepository.UpdateFileImporterServiceStatusDecrementFileCount(file.Database);
                        }
                        else
                        {
                            // Sucessfully imported but the import processed failed to move the file. There are a few reasons that this
                            // can occur. File being locked, etc. What we will do is keep trying to import the file. There is a chance that 
                            // the file will always fail. If there was two auto imports to the same folder, one could import the file while the 
                            // other fails to move the file, causing it to get reimported the second time.
                            Logger.Write("Importer process failed to move file '" + file.FileName +
                                         "'. Another attempt will be made to import the file. Database: '" +
                                         file.Database.DatabaseName + "'. Auto Import: '" +
                                         file.Importer.ImporterName + "'.", LogLevel.Info);
                            file.ImportStatus = MPServiceCommon.ImportFile.EImportStatus.NotImported;
                            file.ImporterHandle = IntPtr.Zero;
                        }
                    }
                    else
                    {
                        // Something went wrong with the process. Either the process was killed, some error
                        // occurred and the MPImporter program shut itself down, or the number of processes is 
                        // restricted to x and the number of processes has been exceeded, and thus the process was killed.
                        // Regardless we need to catch exceptions and log them seperately. For the moment we just retry
                        // the file which was in the process.
                        Logger.Write("Exit Code: " + string.Format("{0}. ", thisProcess.ExitCode) +
                                     "Importer finished unexpectedly whilst importing file '" + file.FileName +
                                     "'. Database: '" + file.Database.DatabaseName + "'. Auto Import: '" +
                                     file.Importer.ImporterName + "'.", LogLevel.Error);
                        file.ImportStatus = File.Exists(file.FilePath)
                            ? MPServiceCommon.ImportFile.EImportStatus.NotImported
                            : MPServiceCommon.ImportFile.EImportStatus.Imported;
                    }
                }
            }
            catch (Exception err)
            {
                Logger.Write(err.Message + "- Location: ProcessEnd()", LogLevel.Error);
            }
        }

        private void RemoveOldThreadsFromSQLImporterThreadsList(List<Thread> sqlImporterThreads)
        {
            List<Thread> threadslist = sqlImporterThreads.Where(t => !t.IsAlive).ToList();
            foreach (Thread thread in threadslist)
            {
                SqlImporterThreads.Remove(thread);
            }
        }

        private void ImporterCheck_Elapsed(object sender, ElapsedEventArgs e)
        {
            Logger.Write("ImporterCheck_Elapsed fired", LogLevel.Trace);
            RecheckImporters();
        }

        private void ImporterCleanup_Elapsed(object sender, ElapsedEventArgs e)
        {
            Logger.Write("ImporterCleanup_Elapsed fired", LogLevel.Trace);
            ImporterCleanup();
            RemoveOutdatedFiles();
            DownloadUnprocessedFiles();
        }

        public void ImporterCleanup()
        {
            var filesToProcess = new List<ImportFile>();

            // Go through each import.
            if (ConnectionFile != null && ConnectionFile.Count > 0)
            {
                foreach (MP5Database db in Databases)
                {
                    List<MP5Database.ImporterDetails> importerList = db.ImporterList.ToList();

                    foreach (MP5Database.ImporterDetails import in importerList)
                    {
                        //skip importers with no folder
                        if (!Directory.Exists(import.ImportFolder))
                        {
                            continue;
                        }

                        // Get the files in a folder.
                        var computer = new Microsoft.VisualBasic.Devices.ServerComputer();
                        // N.B. Sub-Directories Not Searched
                        ReadOnlyCollection<string> files = computer.FileSystem.GetFiles(import.ImportFolder,
                            Microsoft.VisualBasic.FileIO.SearchOption.SearchTopLevelOnly, "*.*");
                        filesToProcess.AddRange(from string f in files
                                                select new ImportFile(db, import, Path.Combine(import.ImportFolder, f)));
                    }
                }
            }


            //insert files into the queue
            foreach (ImportFile file in filesToProcess)
            {
                AddFileToFileQueue(file.FilePath);
            }
        }

        public int GetCurrentProcessCount()
        {
            // Get the current number of processes being held via the DesktopImporter or the FileImporter

            int countOfCurrents = 0;
            if (_configFile.UseDesktopImporter && MpImporterList != null)
            {
                countOfCurrents = Convert.ToInt32(MpImporterList.Count);
            }
            else if (!_configFile.UseDesktopImporter && SqlImporterThreads != null)
            {
                countOfCurrents = Convert.ToInt32(SqlImporterThreads.Count);
            }

            return countOfCurrents;
        }

        public void DownloadUnprocessedFiles(string testFolder = "", bool testProcessed = true, MPCurrentDB testDatabase = null)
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

            foreach (MP5Database database in Databases)
            {
                Logger.Write("Downloading unprocessed files: checking db " + database.DatabaseName, LogLevel.Trace);
                if (database.IsGatewayDatabase)
                {
                    continue;
                }

                MPCurrentDB dataTable;

                if (testDatabase == null)
                {
                    ISettings settings = new SettingsNonWeb();
                    settings.DatabaseDetails = new usp_Database_Load_Result()
                    {
                        ServerName = database.ServerName,
                        DatabaseName = database.DatabaseName,
                        Username = database.UserName,
                        Password = database.Password,
                        IsWinAuth = database.WinAuth
                    };
                    string connectionString = database.DatabaseCS;
                    settings.CurrentConnectionString = connectionString;
                    dataTable = DalManager.MP5DAL(settings);
                }
                else
                {
                    dataTable = testDatabase;
                    var tempImporter = new MP5Database.ImporterDetails {ImportFolder = testFolder};
                    database.ImporterList.Add(tempImporter);
                }
                
                var fileuploads = dataTable.tblWebFileUploads;
                var unprocessedFiles = fileuploads.Where(record => record.Processed == false).ToList();
                foreach (MP5Database.ImporterDetails importerDetails in database.ImporterList)
                {
                    ProcessFilesToDownloadForImporter(importerDetails, dataTable, unprocessedFiles, testFolder,
                        testProcessed);
                }
            }
        }

        private void ProcessFilesToDownloadForImporter(MP5Database.ImporterDetails importerDetails,
            MPCurrentDB database, List<tblWebFileUpload> unprocessedFiles, string testFolder, bool testProcessed)
        {
            var individualFolderFiles = unprocessedFiles.Where(file => file.FilePath == importerDetails.ImportFolder);
            foreach (tblWebFileUpload file in individualFolderFiles)
            {
                var folderPath = !string.IsNullOrEmpty(testFolder) ? testFolder : importerDetails.ImportFolder;
                if (!Microsoft.VisualBasic.FileIO.FileSystem.DirectoryExists(folderPath))
                {
                    try
                    {
                        Microsoft.VisualBasic.FileIO.FileSystem.CreateDirectory(folderPath);
                    }
                    catch (Exception e)
                    {
                        Logger.Write("Couldn't create directory: " + folderPath + ". " +
                                     String.Format("Exception: {0}", e),
                            LogLevel.Error);
                    }
                }

                try
                {
                    string[] filenameparts = file.FileName.Split('.');

                    string fullFilePath = folderPath + "\\" + filenameparts[0] + "[" +
                                          DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + "]." +
                                          filenameparts[filenameparts.Length - 1];

                    if (!File.Exists(folderPath + "\\" + file.FileName))
                    {
                        try
                        {
                            using (var fs = File.Create(fullFilePath))
                            {
                                try
                                {
                                    byte[] content = file.FileContent;
                                    fs.Write(content, 0, content.Length);
                                    fs.Close();
                                    file.Processed = testProcessed;
                                    Logger.Write("Downloaded the file: " + fullFilePath,
                                        LogLevel.Info);
                                }
                                catch (Exception e)
                                {
                                    // The stream is closed first so that the partial file can
                                    // be deleted.
                                    fs.Close();
                                    File.Delete(fullFilePath);
                                    Logger.Write(String.Format("Problem while writing to the file: {0}", e),
                                        LogLevel.Error);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.Write(String.Format("Couldn't create the file: {0}", e),
                                LogLevel.Error);
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Write("Couldn't download the file: " + file.FileName + " to the " + folderPath +
                                 ". " + String.Format("Exception: {0}", e),
                        LogLevel.Error);
                }
                database.SaveChanges();
            }
        }

        [DllImport("kernel32.dll", EntryPoint = "GetShortPathName", SetLastError = true)]
        private static extern int GetShortPathName(
            string pathName,
            StringBuilder shortName,
            int cbShortName);

        public void RemoveOutdatedFiles(MPCurrentDB testDatabase = null)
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
            int outdateTime = _configFile.RemoveWebFileUploadsOlderThanInDays;

            Logger.Write(String.Format("Removing outdated files older than {0} days", outdateTime),
                LogLevel.Trace);

            foreach (MP5Database database in Databases)
            {
                if (database.IsGatewayDatabase)
                {
                    continue;
                }
                MPCurrentDB dataTable;

                if (testDatabase == null)
                {
                    ISettings settings = new SettingsNonWeb();
                    settings.DatabaseDetails = new usp_Database_Load_Result()
                    {
                        ServerName = database.ServerName,
                        DatabaseName = database.DatabaseName,
                        Username = database.UserName,
                        Password = database.Password,
                        IsWinAuth = database.WinAuth
                    };
                    string connectionString = database.DatabaseCS;
                    settings.CurrentConnectionString = connectionString;
                    dataTable = DalManager.MP5DAL(settings);
                }
                else
                {
                    dataTable = testDatabase;
                    var tempImporter = new MP5Database.ImporterDetails();
                    database.ImporterList.Add(tempImporter);
                }
                var fileuploads = dataTable.tblWebFileUploads;
                var itemsToDelete =
                    fileuploads.Where(record => DbFunctions.DiffDays(record.dtAdded, DateTime.Now) > outdateTime && record.Processed)
                        .ToList();
                try
                {
                    fileuploads.RemoveRange(itemsToDelete);
                    dataTable.SaveChanges();
                }
                catch (Exception e)
                {
                    Logger.Write(String.Format("Couldn't remove the files. Exception: {0} ", e),
                        LogLevel.Error);
                }
            }
        }
    }
}

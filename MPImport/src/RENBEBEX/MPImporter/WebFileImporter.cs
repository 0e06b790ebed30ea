/*
 * Imports one uploaded file for an auto-import configuration. ImportFile creates a batch and moves
 * the file into a timestamped name in a sibling Process folder. It then stores the file as an
 * embedded file when its extension matches the configuration's embed filter. Otherwise it runs any
 * preprocess script, parses the file as delimited text, bulk-copies the rows into a new table and
 * runs the batch processing procedure. Finally it uploads the raw bytes and moves the file to a
 * folder chosen by the batch's status. The helpers read shared state that ImportFile sets
 * (_filePath, _batchId, _fileName, _topLevelMessage), so they depend on ImportFile having run
 * first.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using BOL.ClientData;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.DAL;
using LumenWorks.Framework.IO.Csv;
using MPImport;
using NLog;
using RENBEBEX.BOL.Managers;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace RENBEBEX.MPImporter
{
    public class WebFileImporter
    {
        /// <summary>
        /// Static, so every constructor call replaces the logger that all instances share.
        /// </summary>
        private static Logger _logger;
        private readonly ErrorLogging _dbLogger;
        private readonly BOL.Interfaces.ISettings _settings;
        /// <summary>
        /// Read from options once at construction and used as the command timeout for batch
        /// processing.
        /// </summary>
        private readonly int _dbTimeoutInSeconds;
        private string _fileName;
        private string _filePath;
        private int _autoImportId;
        private int _batchId;
        public bool KeepOriginalFile { get; set; }

        /// <summary>
        /// Code page used to decode the file text; ImportFile overwrites it with its plCodePage
        /// argument.
        /// </summary>
        private int _codePage = 1252;
        private string _userName;
        /// <summary>
        /// Id of the database log row used as the parent of later log rows, so the entries for one
        /// file form a tree.
        /// </summary>
        private int? _topLevelMessage = 0;

        public WebFileImporter()
        {
            _logger = LogManager.GetCurrentClassLogger();
            _settings = new Settings();
            _dbTimeoutInSeconds = GetSqlImporterDbTimeoutInSeconds();
            _dbLogger = new ErrorLogging(_settings);
        }

        public WebFileImporter(BOL.Interfaces.ISettings settings)
        {
            _logger = LogManager.GetCurrentClassLogger();
            _settings = settings;
            _dbTimeoutInSeconds = GetSqlImporterDbTimeoutInSeconds();
            _dbLogger = new ErrorLogging(_settings);
        }

        private int GetSqlImporterDbTimeoutInSeconds()
        {
            using (var optionsRepository = new OptionsRepository(_settings))
            {
                return optionsRepository.GetSqlImporterDbTimeoutInSeconds();
            }
        }

        /// <summary>
        /// Folders are created beside the file's directory, under its parent. For C:\Drop\In\a.csv
        /// the folders go in C:\Drop. Process is always created; Imported, PartialImport and
        /// NotImported are created only when the original is kept. Nothing is created when the
        /// directory has no parent, and the result is always true.
        /// </summary>
        public bool CreateImportFolders(string filePath)
        {
            var originalFile = new FileInfo(filePath);
            var directoryInfo = originalFile.Directory?.Parent;
            if (directoryInfo != null)
            {
                string folder = directoryInfo.FullName;
                if (!Directory.Exists(folder + "\\Process"))
                {
                    Directory.CreateDirectory(folder + "\\Process");
                }
                if (KeepOriginalFile)
                {
                    if (!Directory.Exists(folder + "\\Imported"))
                    {
                        Directory.CreateDirectory(folder + "\\Imported");
                    }
                    if (!Directory.Exists(folder + "\\PartialImport"))
                    {
                        Directory.CreateDirectory(folder + "\\PartialImport");
                    }
                    if (!Directory.Exists(folder + "\\NotImported"))
                    {
                        Directory.CreateDirectory(folder + "\\NotImported");
                    }
                }
            }
            return true;
        }

        private void RemoveFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return;
            }
            File.Delete(filePath);
        }

        public string MoveFileToFolder(string strFilePath, string strFolder, string strTargetFileName = "")
        {
            // When originals are not kept, a move to any folder except Process (matched
            // case-insensitively) just deletes the file and returns an empty string.
            if (KeepOriginalFile || strFolder.ToUpperInvariant() == "PROCESS")
            {
                // Move the original file to sub directory
                var file = new FileInfo(strFilePath);
                var fileDirectory = file.Directory;
                if (fileDirectory != null)
                {
                    string folder = fileDirectory.Parent?.FullName + "\\" + strFolder;
                    if (strTargetFileName == string.Empty)
                    {
                        strTargetFileName = Path.GetFileName(strFilePath);
                    }
                    string pstrTempTargetFileName = Path.GetFileNameWithoutExtension(strFilePath);
                    string pstrExt = Path.GetExtension(strFilePath);
                    long autoincrement = 0;
                    // On a name clash a counter is added until the name is free. If a.csv exists,
                    // the file is moved as a(1).csv, then a(2).csv and so on. The numbered names
                    // are built from the source file's name, not from strTargetFileName.
                    while (File.Exists(folder + "\\" + strTargetFileName))
                    {
                        autoincrement += 1;
                        strTargetFileName = pstrTempTargetFileName + "(" + autoincrement + ")" + pstrExt;
                    }
                    File.Move(strFilePath, folder + "\\" + strTargetFileName);
                    return folder + "\\" + strTargetFileName;
                }
            }
            RemoveFile(strFilePath);
            return string.Empty;
        }

        /// <summary>
        /// The ref parameter is updated as well as returned, so the caller's variable points at the
        /// file's new location under Process.
        /// </summary>
        public string MoveFileToProcessFolder(ref string filePath)
        {
            var pstrTempTargetFileName = Path.GetFileNameWithoutExtension(filePath);
            var pstrExt = Path.GetExtension(filePath);

            var strTargetFileNameTimeStamped = TimestampHandler.SetTimestampForFilename(pstrTempTargetFileName, pstrExt, DateTime.Now);

            return filePath = MoveFileToFolder(filePath, "Process", strTargetFileNameTimeStamped);
        }

        public int ImportFile(string pstrFilePath, int plAutoImportId, string md5Hash, byte[] buffer,
            string originalFileName, bool pbKeepOriginalFile = true, string psUserName = "SQL", int plCodePage = 1252)
        {
            int processNumber = 0;
            _batchId = 0;
            _codePage = plCodePage;
            _filePath = pstrFilePath;
            _autoImportId = plAutoImportId;
            KeepOriginalFile = pbKeepOriginalFile;
            _dbLogger.sProcessName = "File Importer";
            _userName = psUserName;
            try
            {
                // The top-level log row is written first so that every later row for this file can
                // hang beneath it.
                _topLevelMessage = _dbLogger.LogMessageToDB("Importing File:" + _filePath);
                processNumber = _dbLogger.LogMessageToDB("Starting Import", plParentID: _topLevelMessage);
                _fileName = Path.GetFileName(_filePath);
                _batchId = CreateBatch(_fileName, _autoImportId);
                CreateImportFolders(_filePath);
                // From here on _filePath is the timestamped copy in Process, while _fileName keeps
                // the original name used for the batch and blob.
                _filePath = MoveFileToProcessFolder(ref _filePath);

                var processFileData = new FileInfo(_filePath);
                var extension = processFileData.Extension;

                // The embed filter is checked before the exclusion list, so a file the
                // configuration embeds is stored even if its extension is excluded.
                if (IsFileTypeExtensionSupportedByAutoImport(_autoImportId, extension))
                {
                    SaveNonDataFile(originalFileName, _autoImportId, md5Hash, buffer, _batchId);
                }
                else
                {
                    if (IsFileTypeOnExclusionList(extension))
                    {
                        // Handled by the catch below, which marks the batch as Failure and
                        // rethrows.
                        throw new FileFormatException("INVALIDFILETYPE");
                    }
                    SaveDataFile(processFileData);
                }

                // Leaves early with the batch id, skipping the blob upload and the final move.
                if (!File.Exists(_filePath))
                {
                    return _batchId;
                }
                UploadBlob(_filePath, _batchId);
                if (!KeepOriginalFile)
                {
                    RemoveFile(_filePath);
                }

                MoveFileToRelevantFolderBasedOnImportStatus();
            }
            catch (Exception ex)
            {
                ImportStatus eventStatus = ImportStatus.Failure;

                // Matches the message UploadDataTables throws when the preprocess script fails.
                if (ex.Message == "MACROFAILED")
                {
                    eventStatus = ImportStatus.MACROERROR;
                    _dbLogger.LogMessageToDB("Macro failed when importing file: " + ex.Message, plParentID: _topLevelMessage);
                }
                else
                {
                    // The processNumber log row is the parent of the exception entry, while the
                    // summary row goes under the top-level message.
                    _dbLogger.LogException(ex, System.Reflection.MethodBase.GetCurrentMethod().Name, processNumber);
                    _dbLogger.LogMessageToDB("Error Occurred in Importation: " + ex.Message, plParentID: _topLevelMessage);
                }

                // A failure before CreateBatch returns leaves _batchId at 0, so there is no batch
                // status to update.
                if (_batchId != 0)
                {
                    using (var batchRepo = new LegacyImportProcessorBatchRepository(_settings))
                    {
                        batchRepo.UpdateBatchStatus(_batchId, eventStatus);
                    }
                }

                // Rethrown after logging, so the caller still sees the original exception.
                throw;
            }

            return _batchId;
        }
        private bool IsFileTypeOnExclusionList(string fileExtension)
        {
            bool result = false;
            using (var optionsRepo = new OptionsRepository(_settings))
            {
                if (optionsRepo.IsFileTypeOnExclusionList(fileExtension))
                {
                    result = true;
                }

                return result;
            }
        }
        /// <summary>
        /// Parses the file into data tables and then runs batch processing. If the extension is
        /// excluded, the batch is instead marked IMPORTFILETYPEFAILED and the file is not read.
        /// </summary>
        private void SaveDataFile(FileInfo fileData)
        {
            if (!IsFileTypeOnExclusionList(fileData.Extension))
            {
                _dbLogger.LogMessageToDB("Reading File:", plParentID: _topLevelMessage);
                _dbLogger.LogMessageToDB("Uploading File Contents:", plParentID: _topLevelMessage);
                UploadDataTables(_batchId, _filePath, _autoImportId, _userName, _codePage);
                _dbLogger.LogMessageToDB("Upload Completed:", plParentID: _topLevelMessage);
                ProcessFile(_batchId, _topLevelMessage);
            }
            else
            {
                using (var batchRepo = new LegacyImportProcessorBatchRepository(_settings))
                {
                    batchRepo.UpdateBatchStatus(_batchId, ImportStatus.IMPORTFILETYPEFAILED);
                }
            }
        }
        private void SaveNonDataFile(string filename, int autoImportId, string md5Hash, byte[] buffer, int batchId)
        {
            if (_dbLogger != null)
            {
                _dbLogger.LogMessageToDB("Uploading File Contents:", plParentID: _topLevelMessage);
                var hashManager = new HashManager();
                using (var embeddedFileRepo = new LegacyEmbeddedFileRepository(_settings, hashManager))
                {
                    // Files are deduplicated by MD5: an existing embedded file id above 0 is
                    // reused, otherwise the bytes in buffer are saved as a new embedded file.
                    int embeddedFileId = embeddedFileRepo.CheckIfMD5Exists(md5Hash);
                    if (Convert.ToInt32(embeddedFileId) <= 0)
                    {
                        BOL.Interfaces.ISettings settings = _settings;
                        if (settings != null)
                            embeddedFileId = embeddedFileRepo.SaveEmbeddedFile(DateTime.Now,
                                autoImportId, settings.MP5UserID, buffer, filename);
                    }
                    using (var autoImportRepository = new AutoImportRepository(_settings))
                    {
                        autoImportRepository.AssociateEmbeddedFileWithBatch(embeddedFileId, batchId);
                    }
                    using (var hyperLinkRepository = new HyperLinkRepository(_settings))
                    {
                        // Hyperlinks are keyed by file name: a new name gets a new link, and an
                        // existing one is pointed at this embedded file.
                        var existingHyperLink = hyperLinkRepository.GetHyperLink(filename);

                        if (existingHyperLink == null)
                        {
                            hyperLinkRepository.AddHyperLink(filename, embeddedFileId);
                        }
                        else
                        {
                            hyperLinkRepository.ReplaceEmbeddedFileForHyperLink(existingHyperLink.Value, embeddedFileId, filename);
                        }
                    }
                }
                _dbLogger.LogMessageToDB("Upload Completed:", plParentID: _topLevelMessage);
            }
            // The status update sits outside the logger check, so the batch is marked NonDataFile
            // in either case.
            using (var batchRepo = new LegacyImportProcessorBatchRepository(_settings))
            {
                batchRepo.UpdateBatchStatus(_batchId, ImportStatus.NonDataFile);
            }
        }
        /// <summary>
        /// sEmbedFilter is a semicolon-separated list of patterns such as *.pdf;*.DOCX. An
        /// extension of .docx becomes *.DOCX and matches case-insensitively. Each entry must equal
        /// the pattern exactly, so an entry with a surrounding space does not match. A missing
        /// configuration throws, and a null filter returns false.
        /// </summary>
        public bool IsFileTypeExtensionSupportedByAutoImport(int autoImportId, string fileType)
        {
            using (var autoImportRepository = new AutoImportRepository(_settings))
            {
                var autoImporter = autoImportRepository.GetAutoImporter(autoImportId);

                if (autoImporter == null)
                {
                    throw new Exception("Couldn't find auto import matching the id provided");
                }

                if (autoImporter.sEmbedFilter == null)
                {
                    return false;
                }

                return autoImporter.sEmbedFilter.Split(';').Any(x => x.ToUpperInvariant() == '*' + fileType.ToUpperInvariant());
            }
        }
        /// <summary>
        /// Reads the status that the processing steps left on the batch and files the processed
        /// copy to match. NonDataFile goes to Imported. PartialFile, SampleIdentifierRecordsOnly
        /// and ImportInProgress go to PartialImport. Success and IMPORTFILETYPEFAILED leave the
        /// file where it is, and any other status goes to NotImported.
        /// </summary>
        public void MoveFileToRelevantFolderBasedOnImportStatus()
        {
            using (var importBatchRepository = new LegacyImportProcessorBatchRepository(_settings))
            {
                var batch = importBatchRepository.GetBatch(_batchId);
                // _topLevelMessage now holds this new row's id, so the status-specific entries
                // below refer to it.
                _topLevelMessage = _dbLogger.LogMessageToDB("Moving File to final folder:", plParentID: _topLevelMessage);
                _logger.Trace("Moving File to final folder");
                switch (batch.lImportStatusID)
                {
                    case (int)ImportStatus.NonDataFile:
                        MoveFileToFolder(_filePath, "Imported");
                        // The current log id is passed as the record id instead of as a parent.
                        _topLevelMessage = _dbLogger.LogMessageToDB("Imported File:" + _filePath + " Failed ", EventLogEntryType.Information, plRecordID: _topLevelMessage);
                        _logger.Info("Imported File:" + _filePath);
                        break;
                    case (int)ImportStatus.PartialFile:
                    case (int)ImportStatus.SampleIdentifierRecordsOnly:
                        MoveFileToFolder(_filePath, "PartialImport");
                        _logger.Info("Partially Imported File: " + _filePath);
                        _topLevelMessage = _dbLogger.LogMessageToDB("Partial Import of File:" + _filePath + " Failed ", EventLogEntryType.Information, plRecordID: _topLevelMessage);
                        break;
                    case (int)ImportStatus.ImportInProgress:
                        MoveFileToFolder(_filePath, "PartialImport");
                        _logger.Info("Partially Imported File: " + _filePath);
                        _dbLogger.LogMessageToDB("Raw File Captured:", plParentID: _topLevelMessage);
                        break;
                    case (int)ImportStatus.Success:
                        _logger.Info("Completed import of file: " + _filePath);
                        _dbLogger.LogMessageToDB("Completed Import of File:", plParentID: _topLevelMessage);
                        break;
                    case (int)ImportStatus.IMPORTFILETYPEFAILED:
                        _logger.Info("Skipped import of file: " + _filePath + " as on File Filter List");
                        _topLevelMessage = _dbLogger.LogMessageToDB("Skipped Import of File:" + _filePath + " as on File Filter list", EventLogEntryType.Information, plRecordID: _topLevelMessage);
                        break;
                    default:
                        _logger.Info("File failed to import (not imported): " + _filePath);
                        _topLevelMessage = _dbLogger.LogMessageToDB("Failed Import of File:" + _filePath, EventLogEntryType.Information, plRecordID: _topLevelMessage);
                        MoveFileToFolder(_filePath, "NotImported");
                        break;
                }
            }
            return;
        }
        /// <summary>
        /// Reads the whole file into memory and stores it against the batch under the original file
        /// name, not the timestamped name; a batch id of 0 or less skips the upload.
        /// </summary>
        public void UploadBlob(string fileName, int batchId)
        {
            if (batchId > 0)
            {
                DalManager.MP5DAL(_settings).usp_Batch_DataBlob_Add(batchId, File.ReadAllBytes(fileName), _fileName, null);
            }
        }
        private void UploadDataTables(int lBatchId, string strFilePath, int autoImportId, string psUserName, int lCodePage)
        {
            StreamReader src = null;
            try
            {
                // Generic query to db, using linq, select first based on this linq query
                var autoImport = DalManager.MP5DAL(_settings).tblAutoImports.First(x => x.lAutoImportID == autoImportId);

                // Check for preprocess script and run it first
                string macroScript = string.IsNullOrEmpty(autoImport.sPreProcessScript) ? null : autoImport.sPreProcessScript;

                if (macroScript != null && macroScript.Trim().Length > 0)
                {
                    PreProcessScript preProcessScript = new PreProcessScript(macroScript, strFilePath, autoImport.sName, _dbLogger, _logger);

                    MacroStatus status = preProcessScript.Run();

                    // The script runs against the file before any parsing, so changes it makes to
                    // the file are what get imported.
                    if (status == MacroStatus.Pending || status == MacroStatus.Failure)
                    {
                        throw new Exception("MACROFAILED");
                    }
                }

                src = new StreamReader(strFilePath, Encoding.GetEncoding(lCodePage));


                // Default "
                // Default escape "
                // Default comment #
                char Seperator = ',', Quote = '\"', Escape = '"', Comment = '#';
                // Prefixing with an empty string turns a null setting into an empty one;
                // Convert.ToChar needs exactly one character and throws otherwise.
                if ("" + autoImport.sSeperator != string.Empty)
                {
                    Seperator = Convert.ToChar(autoImport.sSeperator, CultureInfo.InvariantCulture);
                }
                if ("" + autoImport.sStringIndicator != string.Empty)
                {
                    Quote = Convert.ToChar(autoImport.sStringIndicator, CultureInfo.InvariantCulture);
                }
                if ("" + autoImport.sStringIndicator != string.Empty)
                {
                    // The escape character is taken from the same string-indicator setting as the
                    // quote, so an embedded quote is escaped by doubling it; the comment character
                    // stays '#'.
                    Escape = Convert.ToChar(autoImport.sStringIndicator, CultureInfo.InvariantCulture);                    
                }
                // Only a bTrim value of exactly 1 turns trimming on.
                var options = autoImport.bTrim == 1 ? ValueTrimmingOptions.All : ValueTrimmingOptions.None;

                string format = null;

                int headerRowIndex = 0;

                var fileHandler = new CsvFileHandler
                {
                    Settings = _settings,
                    FilePath = strFilePath,
                    Encoding = lCodePage,
                    AutoImportId = autoImportId,
                    Seperator = Seperator,
                    Quote = Quote,
                    Escape = Escape,
                    Comment = Comment,
                    TrimOption = options
                };

                // Establish the format
                string fileFormat = fileHandler.DetectFormatAndIdentifyHeaderRow(ref headerRowIndex);

                // The detected format is passed to table creation only for the MTYPE470 base
                // style; every other style passes null.
                if (autoImport.sBaseStyle == "MTYPE470")
                {
                    format = fileFormat;
                }

                using (var aliasRepository = new AliasRepository(_settings))
                {
                    var siteAliasList = aliasRepository.GetSiteHeaderAliases(autoImportId);
                    var samplePointAliasList = aliasRepository.GetSamplePointHeaderAliases(autoImportId);

                    // The reader parses the text AddSiteColumnIfDoesNotExist returns, not the file
                    // directly. hasHeaders is false, so the header row is loaded as an ordinary
                    // data row.
                    using (var reader = new CsvReader(
                        new StringReader(
                            fileHandler.AddSiteColumnIfDoesNotExist(headerRowIndex, siteAliasList, samplePointAliasList,
                                aliasRepository.GetOption("Site"))),
                        false, Seperator, Quote, Escape, Comment, options)
                    {
                        // Short rows are padded with empty values so that every row has the same
                        // number of fields.
                        MissingFieldAction = MissingFieldAction.ReplaceByEmpty
                    })
                    {
                        string oldCurrentCulture = Thread.CurrentThread.CurrentCulture.Name;

                        // The new table gets one column per field in the first row and records the
                        // thread's current culture name; an empty table name means nothing is
                        // copied.
                        string wsCrossTabTableName = DataTables.CreateNew(lBatchId, "Sheet1", reader.FieldCount, psUserName, null, null, oldCurrentCulture, format, _settings);

                        if (!string.IsNullOrEmpty(wsCrossTabTableName))
                        {
                            using (SqlBulkCopy bulkCopy = new SqlBulkCopy(_settings.CurrentConnectionString)
                            {
                                DestinationTableName = wsCrossTabTableName
                            })
                            {
                                // With no column mappings, SqlBulkCopy maps fields to columns by
                                // position.
                                bulkCopy.WriteToServer(reader);
                            }
                        }
                    }

                    src.Close();
                }
            }
            catch (Exception)
            {
                if (src != null)
                {
                    src.Close();
                }
                // On any failure the processed copy is deleted before the exception is rethrown,
                // so a failed parse leaves no file in Process.
                if (File.Exists(strFilePath))
                    File.Delete(strFilePath);

                throw;
            }
        }
        private int CreateBatch(string fileName, int autoImportId)
        {
            int? lBatchId = 0;
            int lUserID = 0;
            DateTime dImportDate = DateTime.Now;
            int lIndustrySectorID = 0;
            int lSiteID = 0;
            string sServerName = string.Empty;
            // New batches start as ImportInProgress; if no later step changes the status, the file
            // is filed under PartialImport.
            int lImportStatus = (int)ImportStatus.ImportInProgress;
            const bool bAutomaticImport = false;

            // The batch id is an InputOutput parameter that starts at 0 and receives the new id
            // from usp_Batch_Save; a null result becomes 0.
            var plBatchId = DataDBContext.CreateSqlParameter("plBatchId", lBatchId, System.Data.SqlDbType.Int);
            plBatchId.Direction = System.Data.ParameterDirection.InputOutput;
            DalManager.MP5DAL(_settings).usp_Batch_Save(plBatchId, lUserID, fileName, dImportDate, lIndustrySectorID, lSiteID,
                bAutomaticImport, null, sServerName, null, null, lImportStatus, true, autoImportId, null, null, null, null, 0);

            lBatchId = (int?)plBatchId.Value;

            return lBatchId.GetValueOrDefault();
        }
        public void ProcessFile(int batchId, int? lParentLogNode)
        {
            _dbLogger.LogMessageToDB("Starting File Migration Process", plParentID: lParentLogNode);

            var dal = DalManager.MP5DAL(_settings);
            // Batch processing can run long, so it uses the configured importer timeout rather
            // than the default command timeout.
            dal.Database.CommandTimeout = _dbTimeoutInSeconds;
            dal.usp_Batch_DataTables_Process(batchId, 0, null, null);

            _dbLogger.LogMessageToDB("Successfully Completed File Migration", plParentID: lParentLogNode);
        }
    }
}

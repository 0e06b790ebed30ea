/*
 * Moves files uploaded through the web site into the drop folders of a database's importers, then
 * purges old upload records. ProcessAsync gets unprocessed uploads from a repository built for the
 * given database and groups them by AutoImportId. For each group it looks up the matching importer
 * and writes each file's bytes into the importer's Location, then marks the record processed and
 * saves it. A failure inside one group is logged and the loop continues with the next group. The
 * file-system calls are virtual so a subclass can replace them.
 */
using System.Diagnostics.CodeAnalysis;
using RENBEBEX.BOL.Domain.FileUploader;
using RENBEBEX.BOL.Interfaces.Repositories.Data.FileUploader;
using RENBEBEX.MPService.Domain.Configuration;
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Importers;
using RENBEBEX.MPService.Interfaces.Managers.Logging;
using RENBEBEX.MPService.Workers;

using Guid = System.Guid;

namespace RENBEBEX.MPService.Managers.Importers;

public class WebSiteUploadManager : IWebSiteUploadManager
{
    private readonly ILogManager _logManager;

    /// <summary>
    /// Factory that yields a repository bound to the given database; it is called once per
    /// ProcessAsync run.
    /// </summary>
    private readonly Func<Database, IWebFileUploadRepository> _webFileUploadRepositoryFunc;

    private readonly ConfigurationSettings _configurationSettings;

    public WebSiteUploadManager(ILogManager logManager,
        Func<Database, IWebFileUploadRepository> webFileUploadRepositoryFunc,
        ConfigurationSettings configurationSettings)
    {
        _logManager = logManager;

        _webFileUploadRepositoryFunc = webFileUploadRepositoryFunc;

        _configurationSettings = configurationSettings;
    }

    public async Task ProcessAsync(Database database)
    {
        var webFileUploadRepository = _webFileUploadRepositoryFunc(database);

        var unprocessedFiles = await webFileUploadRepository.GetUnprocessedAsync().ConfigureAwait(false);

        // Grouping means the importer lookup and directory check run once per importer rather than
        // once per file.
        foreach (var group in unprocessedFiles.GroupBy(x => x.AutoImportId))
        {
            try
            {
                // Uploads whose AutoImportId has no entry in database.Importers are skipped
                // without a log entry and stay unprocessed, so they are fetched again on the next
                // run.
                if (database.Importers.TryGetValue(group.Key, out var importer))
                {
                    await _logManager.DebugAsync<WebSiteUploadWorker>("").ConfigureAwait(false);

                    // If the location is empty or missing, only an error is logged and the whole
                    // group stays unprocessed.
                    if (!string.IsNullOrEmpty(importer.Location) && DirectoryExists(importer.Location))
                    {
                        foreach (var file in group)
                        {
                            // Stripping any directory part from the stored name makes the file
                            // land directly in importer.Location.
                            var fileName = Path.GetFileName(file.FileName);

                            var importFile = Path.Combine(importer.Location, fileName);

                            if (FileExists(importFile))
                            {
                                // For example, if "report.csv" already exists it becomes 32 hex
                                // characters plus "_report.csv"; the new name is not checked
                                // again.
                                importFile = Path.Combine(importer.Location, Guid.NewGuid().ToString().Replace("-", string.Empty) + "_" + fileName);

                                await _logManager.DebugAsync<WebSiteUploadManager>(database, "Duplicate file name detected, renamed to {0}", Path.GetFileName(importFile)).ConfigureAwait(false);
                            }

                            WriteFile(importFile, file.FileContent);

                            // The record is marked and saved only after the write succeeds. If a
                            // write throws, the rest of the group is skipped, while earlier files
                            // in the group stay marked.
                            file.HasBeenProcessed = true;

                            await webFileUploadRepository.UpdateAsync(file).ConfigureAwait(false);

                            await _logManager.InformationAsync<WebSiteUploadManager>(database, "Downloaded file to {0}", importFile).ConfigureAwait(false);
                        }
                    }
                    else
                        await _logManager.ErrorAsync<WebSiteUploadManager>(database, "Invalid Importer directory {0}", importer.Location).ConfigureAwait(false);
                }
            }
            catch (Exception e)
            {
                // Catching per group keeps one importer's failure from stopping the other groups
                // and the cleanup below.
                await _logManager.ErrorAsync<WebSiteUploadManager>(database, e, "Error downloading web site file").ConfigureAwait(false);
            }
        }

        // Runs after all groups, whatever failed, with the age limit in days taken from
        // configuration.
        await webFileUploadRepository.RemoveOldFilesAsync(_configurationSettings.WebFileMaxAgeInDays).ConfigureAwait(false);

        await _logManager.DebugAsync<WebSiteUploadManager>(database, "Files uploaded to web site over {0} days ago removed", _configurationSettings.WebFileMaxAgeInDays).ConfigureAwait(false);
    }

    /// <summary>
    /// These overridable wrappers let tests replace disk access.
    /// </summary>
    [ExcludeFromCodeCoverage]
    protected virtual bool DirectoryExists(string directory)
    {
        return Directory.Exists(directory);
    }

    [ExcludeFromCodeCoverage]
    protected virtual bool FileExists(string file)
    {
        return File.Exists(file);
    }

    [ExcludeFromCodeCoverage]
    protected virtual void WriteFile(string file, IEnumerable<byte> content)
    {
        File.WriteAllBytes(file, content.ToArray());
    }
}

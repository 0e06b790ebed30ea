/*
 * Deletes old files in two places: a set of name patterns in the temp directory, and .xml and .log
 * files under a fixed subfolder of the all-users profile, with a configured age limit for each
 * place. Each cleanup logs a start entry and reuses the returned time as the start time of its
 * completion or error entry. Any exception is caught and logged, which also skips the rest of that
 * run.
 */
using RENBEBEX.MPService.Domain.Configuration;
using RENBEBEX.MPService.Interfaces.Managers.Maintenance;
using RENBEBEX.MPService.Interfaces.Managers.Logging;
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.MPService.Managers.Maintenance
{
    [ExcludeFromCodeCoverage]
    public class TemporaryFileManager : ITemporaryFileManager
    {
        private readonly ILogManager _logManager;
        private readonly ConfigurationSettings _configurationSettings;

        public TemporaryFileManager(ILogManager logManager, ConfigurationSettings configurationSettings)
        {
            _logManager = logManager;
            _configurationSettings = configurationSettings;
        }

        public async Task CleanCrystalFilesAsync()
        {
            // The returned time is the start entry's UTC time; the completion or error entry below
            // receives it as its start time.
            var startDateTime = await _logManager.InformationAsync<TemporaryFileManager>("Cleaning temporary files").ConfigureAwait(false);
            try
            {
                // When the Temp variable is missing or empty, nothing is deleted and only a
                // warning is logged.
                var tempDirectory = Environment.GetEnvironmentVariable("Temp");
                if (!string.IsNullOrEmpty(tempDirectory))
                {
                    await _logManager.DebugAsync<TemporaryFileManager>("Checking for ~cpe*.tmp").ConfigureAwait(false);
                    await CheckFilesAsync(Directory.GetFiles(tempDirectory, "~cpe*.tmp", SearchOption.TopDirectoryOnly), _configurationSettings.TemporaryFileAgeInDays).ConfigureAwait(false);

                    // Braces are doubled because the message is a format string; the logged text
                    // reads "*}.rpt", matching the search pattern below.
                    await _logManager.DebugAsync<TemporaryFileManager>("Checking for *}}.rpt").ConfigureAwait(false);
                    await CheckFilesAsync(Directory.GetFiles(tempDirectory, "*}.rpt", SearchOption.TopDirectoryOnly), _configurationSettings.TemporaryFileAgeInDays).ConfigureAwait(false);

                    await _logManager.DebugAsync<TemporaryFileManager>("Checking for *].pdf").ConfigureAwait(false);
                    await CheckFilesAsync(Directory.GetFiles(tempDirectory, "*].pdf", SearchOption.TopDirectoryOnly), _configurationSettings.TemporaryFileAgeInDays).ConfigureAwait(false);

                    await _logManager.DebugAsync<TemporaryFileManager>("Checking for *].csv").ConfigureAwait(false);
                    await CheckFilesAsync(Directory.GetFiles(tempDirectory, "*].csv", SearchOption.TopDirectoryOnly), _configurationSettings.TemporaryFileAgeInDays).ConfigureAwait(false);

                    await _logManager.DebugAsync<TemporaryFileManager>("Checking for tmp*.tmp").ConfigureAwait(false);
                    await CheckFilesAsync(Directory.GetFiles(tempDirectory, "tmp*.tmp", SearchOption.TopDirectoryOnly), _configurationSettings.TemporaryFileAgeInDays).ConfigureAwait(false);
                }
                else
                {
                    await _logManager.WarningAsync<TemporaryFileManager>("Temporary directory not found").ConfigureAwait(false);
                }
                await _logManager.InformationAsync<TemporaryFileManager>(startDateTime, "Completed temporary file cleaning").ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // A failure on one pattern, such as a file that cannot be deleted, ends the run
                // here, so later patterns are not checked until the next call.
                await _logManager.ErrorAsync<TemporaryFileManager>(ex, startDateTime, "Error cleaning temporary files").ConfigureAwait(false);
            }
        }

        public async Task CleanDesktopLogsAsync()
        {
            var startDateTime = await _logManager.InformationAsync<TemporaryFileManager>("Cleaning log files").ConfigureAwait(false);
            try
            {
                var allUserDirectory = Environment.GetEnvironmentVariable("AllUsersProfile");
                if (!string.IsNullOrEmpty(allUserDirectory))
                {
                    // The subfolder is written with backslashes, so this path is Windows-style. If
                    // the folder does not exist, GetFiles throws and the catch below logs the
                    // error.
                    var directory = Path.Combine(allUserDirectory, @"Monitor-Pro\Monitor-Pro 5\");
                    await _logManager.DebugAsync<TemporaryFileManager>("all user directory : {0}", directory).ConfigureAwait(false);
                    await _logManager.DebugAsync<TemporaryFileManager>("Checking for *.xml").ConfigureAwait(false);
                    // AllDirectories searches nested folders as well as the top folder.
                    await CheckFilesAsync(Directory.GetFiles(directory, "*.xml", SearchOption.AllDirectories), _configurationSettings.DesktopLogAgeInDays).ConfigureAwait(false);
                    await _logManager.DebugAsync<TemporaryFileManager>("Checking for *.log").ConfigureAwait(false);
                    await CheckFilesAsync(Directory.GetFiles(directory, "*.log", SearchOption.AllDirectories), _configurationSettings.DesktopLogAgeInDays).ConfigureAwait(false);
                }
                else
                {
                    await _logManager.WarningAsync<TemporaryFileManager>("Missing all user profile").ConfigureAwait(false);
                }

                await _logManager.InformationAsync<TemporaryFileManager>(startDateTime, "Completed cleaning log files").ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                await _logManager.ErrorAsync<TemporaryFileManager>(ex, startDateTime, "Error cleaning log files").ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Deletes each file whose last write time in UTC is strictly earlier than now minus
        /// ageInDays. For example, with 7 days at noon on the 10th, the cutoff is noon on the 3rd,
        /// so a file written at 11:00 on the 3rd is deleted. An age of 0 removes every file written
        /// before the moment of the check. The current time is read again for each file.
        /// </summary>
        private async Task CheckFilesAsync(string[] files, int ageInDays)
        {
            await _logManager.DebugAsync<TemporaryFileManager>("Found {0} files", files.Length).ConfigureAwait(false);
            foreach (var file in files)
            {
                var lastWriteTime = File.GetLastWriteTimeUtc(file);
                if (DateTime.Compare(lastWriteTime, DateTime.UtcNow.AddDays(-ageInDays)) < 0)
                {
                    await _logManager.DebugAsync<TemporaryFileManager>("Deleting {0}", file).ConfigureAwait(false);
                    // A failed delete throws out of the loop, so the remaining files in this batch
                    // are left in place.
                    File.Delete(file);
                }
            }
        }
    }
}

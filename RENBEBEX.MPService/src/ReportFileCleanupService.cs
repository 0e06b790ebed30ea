/*
 * Deletes stale report and temp files from one directory. CleanupOldReportFiles has the Elapsed
 * handler signature, so it can be attached to a System.Timers.Timer. Each run lists the
 * directory's top-level files and deletes those that IsFileReadyForDeletion accepts. All file
 * access goes through IFileSystem.
 */
using System;
using System.IO;
using RENBEBEX.MPService.Common;
using System.Timers;
using System.IO.Abstractions;

namespace RENBEBEX.MPService
{
    public class ReportFileCleanupService
    {
        private IFileSystem _fileSystem;
        /// <summary>
        /// The logger is static, so every instance writes through one Logger.
        /// </summary>
        private static Logger _logger = new Logger();
        private readonly string _tempDirectory;
              
        public ReportFileCleanupService(IFileSystem fileSystem, string tempDirectory)
        {
            _fileSystem = fileSystem;
            _tempDirectory = tempDirectory;
        }

        public void CleanupOldReportFiles(object sender, ElapsedEventArgs e)
        {
            _logger.Write("Removing old report files from " + _tempDirectory);

            var reportDirectory = _fileSystem.DirectoryInfo.FromDirectoryName(_tempDirectory);
            // Only the directory's own files are scanned, not subdirectories. No exception is
            // caught here, so a missing directory or a failed delete ends that run at that point.
            foreach (var reportFile in reportDirectory.GetFiles())
            {
                bool fileReady = IsFileReadyForDeletion(reportFile);

                if (fileReady)
                {
                    _logger.Write("Deleting file " + reportFile.FullName);
                    reportFile.Delete();
                }
            }

            _logger.Write("Finished removing old report files.");
        }

        private bool IsFileReadyForDeletion(IFileInfo file)
        {
            // A file is old enough only if its last write was more than 24 hours before now, in
            // local time. At Tuesday 10:00, a file written Monday 09:59 qualifies and one written
            // Monday 10:01 does not.
            bool dateCreated = DateTime.Compare(file.LastWriteTime, DateTime.Now.AddDays(-1)) < 0;
            // Name checks are ordinal and case-sensitive, so "~cpe12.tmp" and "tmp5.tmp" match but
            // "TMP5.TMP" does not.
            bool isTempReport = file.Name.StartsWith("~cpe", StringComparison.Ordinal) && file.Name.EndsWith(".tmp", StringComparison.Ordinal);
            bool isCrystalReport = file.Name.EndsWith("}.rpt", StringComparison.Ordinal) || file.Name.EndsWith("].pdf", StringComparison.Ordinal) || file.Name.EndsWith("].csv", StringComparison.Ordinal);
            bool isTmpFile = file.Name.StartsWith("tmp", StringComparison.Ordinal) && file.Name.EndsWith(".tmp", StringComparison.Ordinal);

            // A file is deleted only when it is old enough and its name fits at least one of the
            // three patterns.
            if ((dateCreated) && (isTempReport | isCrystalReport | isTmpFile))
            {
                return true;
            }
            return false;
        }
    }
}

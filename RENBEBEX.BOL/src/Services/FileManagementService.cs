/*
 * Deletes files directly in one directory, not in its subdirectories, whose last access time is
 * more than an hour before now. It skips every file whose path contains the given text.
 */
using System;
using System.IO;
using System.Linq;
using RENBEBEX.BOL.Interfaces.Services;

namespace RENBEBEX.BOL.Services
{
    public class FileManagementService : IFileManagementService
    {
        public void RemoveFilesNotAccessedInLastHour(string directoryName, string ignoreFilesContaining)
        {
            var allFilesInDirectory = Directory.GetFiles(directoryName).ToList();
            // Directory.GetFiles returns full paths, so the directory part is searched too. An
            // empty text matches every path, and then nothing is deleted.
            var filesToRemove = allFilesInDirectory.Where(x => !x.Contains(ignoreFilesContaining)).ToList();
            foreach (var file in filesToRemove)
            {
                FileInfo fileInfo = new FileInfo(file);
                // Compares local times; a file last accessed exactly one hour ago is kept.
                if (fileInfo.LastAccessTime < DateTime.Now.AddHours(-1))
                {
                    fileInfo.Delete();
                }
            }
        }
    }
}

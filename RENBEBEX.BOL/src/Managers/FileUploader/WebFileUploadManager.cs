/*
 * Saves and deletes uploaded web files. Before a file is saved, it is linked to the auto-import
 * found for the given importer id.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.FileUploader;
using RENBEBEX.BOL.Interfaces.Managers.FileUploader;
using RENBEBEX.BOL.Interfaces.Repositories.Data.FileUploader;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importers;
using RENBEBEX.DAL;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.BOL.Managers.FileUploader
{
    public class WebFileUploadManager : IWebFileUploadManager
    {
        private readonly IWebFileUploadRepository _webFileUploadRepository;
        private readonly IAutoImportRepository _autoImportRepository;

        public WebFileUploadManager(IWebFileUploadRepository webFileUploadRepository,
            IAutoImportRepository autoImportRepository)
        {
            _webFileUploadRepository = webFileUploadRepository;
            _autoImportRepository = autoImportRepository;
        }

        public Task AddAsync(int importerId, WebFile webFile)
        {
            // The importer lookup is synchronous. If no importer is found, the file keeps whatever
            // AutoImportId it already had and is still saved.
            var importer = _autoImportRepository.GetAutoImportFullDetails(importerId);
            if (importer != null)
            {
                webFile.AutoImportId = importer.lAutoImportID;

            }

            return _webFileUploadRepository.AddAsync(webFile);
        }

        /// <summary>
        /// Deletion goes straight to the repository, with no importer lookup.
        /// </summary>
        public Task DeleteAsync(int webFileUploadId)
        {
            return _webFileUploadRepository.DeleteAsync(webFileUploadId);
        }
    }
}

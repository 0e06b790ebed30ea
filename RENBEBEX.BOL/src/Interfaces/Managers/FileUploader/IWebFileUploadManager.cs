using RENBEBEX.BOL.Domain.FileUploader;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.FileUploader
{
    /// <summary>
    /// Records for files uploaded through the web. Deleting a record also deletes the uploaded file
    /// from disk.
    /// </summary>
    public interface IWebFileUploadManager
    {
        /// <summary>
        /// Adds WebFileUpload to the DB
        /// </summary>
        /// <param name="importerId"></param>
        /// <param name="webFile"></param>
        /// <returns></returns>
        Task AddAsync(int importerId, WebFile webFile);

        /// <summary>
        /// Deletes WebFileUpload from the DB and deletes attached file from disk
        /// </summary>
        Task DeleteAsync(int webFileUploadId);
    }
}

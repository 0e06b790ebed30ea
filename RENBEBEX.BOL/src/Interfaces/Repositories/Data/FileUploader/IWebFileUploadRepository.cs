namespace RENBEBEX.BOL.Interfaces.Repositories.Data.FileUploader
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using RENBEBEX.BOL.Domain.FileUploader;

    /// <summary>
    /// Tracks uploaded web files: add, update, delete by id, list unprocessed files, and remove
    /// files older than a given age.
    /// </summary>
    public interface IWebFileUploadRepository
    {
        Task AddAsync(WebFile webFile);

        Task DeleteAsync(int webFileUploadId);

        Task<IEnumerable<WebFile>> GetUnprocessedAsync();

        Task UpdateAsync(WebFile file);

        /// <summary>
        /// The age is given in whole days.
        /// </summary>
        Task RemoveOldFilesAsync(int ageInDays);
    }
}

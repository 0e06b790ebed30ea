using RENBEBEX.BOL.Domain.Documents;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Files
{
    /// <summary>
    /// Defines the behaviour of a repository for fetching embedded files in the Gateway database
    /// </summary>
    public interface IEmbeddedFileRepository
    {
        /// <summary>
        /// Returns null when no file has the given id.
        /// </summary>
        Task<EmbeddedFile?> GetFileByIdAsync(int id);
    }
}

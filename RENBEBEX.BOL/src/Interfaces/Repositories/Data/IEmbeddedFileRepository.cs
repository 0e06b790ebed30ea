using RENBEBEX.BOL.Domain.Documents;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IEmbeddedFileRepository
    {
        /// <summary>
        /// Loads the stored file content for an embedded document.
        /// </summary>
        Task<EmbeddedFile> GetFileByIdAsync(int id);
    }
}

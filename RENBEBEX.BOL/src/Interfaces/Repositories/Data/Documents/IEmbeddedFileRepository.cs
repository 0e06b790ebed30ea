namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Documents
{
    using System.Threading.Tasks;

    using RENBEBEX.BOL.Domain.Documents;

    /// <summary>
    /// Fetches an embedded file's content as an EmbeddedFile by its int id.
    /// </summary>
    public interface IEmbeddedFileRepository
    {
        Task<EmbeddedFile> GetFileByIdAsync(int id);
    }
}

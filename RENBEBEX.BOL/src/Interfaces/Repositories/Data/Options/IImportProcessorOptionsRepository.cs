using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Options
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to import processor options.
    /// </summary>
    public interface IImportProcessorOptionsRepository
    {
        /// <summary>
        /// Gets import processor options.
        /// </summary>
        /// <returns> The import processor options. </returns>
        Task<ImportProcessorOptions> GetAsync();

        /// <summary>
        /// Updates import processor options.
        /// </summary>
        /// <param name="options"> Import processor options to update. </param>
        Task UpdateAsync(ImportProcessorOptions options);
    }
}

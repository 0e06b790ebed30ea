using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Options
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to data options.
    /// </summary>
    public interface IDataOptionsRepository
    {
        /// <summary>
        /// Gets data options.
        /// </summary>
        /// <returns> The data options. </returns>
        Task<DataOptions> GetAsync();

        /// <summary>
        /// Updates data options.
        /// </summary>
        /// <param name="options"> Data options to update. </param>
        Task UpdateAsync(DataOptions options);
    }
}

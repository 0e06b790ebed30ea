using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Options
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to data entry options.
    /// </summary>
    public interface IDataEntryOptionsRepository
    {
        /// <summary>
        /// Gets data entry options.
        /// </summary>
        /// <returns> The data entry options. </returns>
        Task<DataEntryOptions> GetAsync();

        /// <summary>
        /// Updates data entry options.
        /// </summary>
        /// <param name="options"> Data entry options to update. </param>
        Task UpdateAsync(DataEntryOptions options);
    }
}

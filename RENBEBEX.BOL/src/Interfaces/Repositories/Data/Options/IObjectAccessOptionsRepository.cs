using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Options
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to object access options.
    /// </summary>
    public interface IObjectAccessOptionsRepository
    {
        /// <summary>
        /// Gets object access options.
        /// </summary>
        /// <returns> The object access options. </returns>
        Task<ObjectAccessOptions> GetAsync();

        /// <summary>
        /// Updates object access options.
        /// </summary>
        /// <param name="options"> Object access options to update. </param>
        Task UpdateAsync(ObjectAccessOptions options);
    }
}

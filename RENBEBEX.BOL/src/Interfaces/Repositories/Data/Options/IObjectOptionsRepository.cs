using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Options
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to object options.
    /// </summary>
    public interface IObjectOptionsRepository
    {
        /// <summary>
        /// Gets object options.
        /// </summary>
        /// <returns> The object options. </returns>
        Task<ObjectOptions> GetAsync();

        /// <summary>
        /// Updates object options.
        /// </summary>
        /// <param name="options"> Object options to update. </param>
        Task UpdateAsync(ObjectOptions options);
    }
}

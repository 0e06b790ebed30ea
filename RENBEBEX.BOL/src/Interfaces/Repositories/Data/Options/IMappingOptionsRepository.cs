using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Options
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to mapping options.
    /// </summary>
    public interface IMappingOptionsRepository
    {
        /// <summary>
        /// Gets mapping options.
        /// </summary>
        /// <returns> The mapping options. </returns>
        Task<MappingOptions> GetAsync();

        /// <summary>
        /// Updates mapping options.
        /// </summary>
        /// <param name="options"> Mapping options to update. </param>
        Task UpdateAsync(MappingOptions options);
    }
}

using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Options
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to graphing options.
    /// </summary>
    public interface IGraphingOptionsRepository
    {
        /// <summary>
        /// Gets graphing options.
        /// </summary>
        /// <returns> The graphing options. </returns>
        Task<GraphingOptions> GetAsync();

        /// <summary>
        /// Updates graphing options.
        /// </summary>
        /// <param name="options"> Graphing options to update. </param>
        Task UpdateAsync(GraphingOptions options);
    }
}

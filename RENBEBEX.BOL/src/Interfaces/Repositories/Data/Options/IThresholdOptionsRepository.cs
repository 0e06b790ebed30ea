using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Options
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to threshold options.
    /// </summary>
    public interface IThresholdOptionsRepository
    {
        /// <summary>
        /// Gets threshold options.
        /// </summary>
        /// <returns> The threshold options. </returns>
        Task<ThresholdOptions> GetAsync();

        /// <summary>
        /// Updates threshold options.
        /// </summary>
        /// <param name="options"> Threshold options to update. </param>
        Task UpdateAsync(ThresholdOptions options);
   }
}

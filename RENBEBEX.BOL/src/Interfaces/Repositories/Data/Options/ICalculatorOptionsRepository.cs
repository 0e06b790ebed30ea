using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Options
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to calculator options.
    /// </summary>
    public interface ICalculatorOptionsRepository
    {
        /// <summary>
        /// Gets calculator options.
        /// </summary>
        /// <returns> The calculator options. </returns>
        Task<CalculatorOptions> GetAsync();

        /// <summary>
        /// Updates calculator options.
        /// </summary>
        /// <param name="options"> Calculator options to update. </param>
        Task UpdateAsync(CalculatorOptions options);
    }
}

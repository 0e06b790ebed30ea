using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Options
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to variable options.
    /// </summary>
    public interface IVariableOptionsRepository
    {
        /// <summary>
        /// Gets variable options.
        /// </summary>
        /// <returns> The variable options. </returns>
        Task<VariableOptions> GetAsync();
    }
}

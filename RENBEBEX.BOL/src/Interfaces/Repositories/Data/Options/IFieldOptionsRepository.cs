using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Options
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to field options.
    /// </summary>
    public interface IFieldOptionsRepository
    {
        /// <summary>
        /// Gets field options.
        /// </summary>
        /// <returns> The field options. </returns>
        Task<FieldOptions> GetAsync();

        /// <summary>
        /// Updates field options.
        /// </summary>
        /// <param name="options"> Field options to update. </param>
        Task UpdateAsync(FieldOptions options);
    }
}

using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Options
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to email account options.
    /// </summary>
    public interface IEmailAccountOptionsRepository
    {
        /// <summary>
        /// Deletes email account options.
        /// </summary>
        Task DeleteAsync();

        /// <summary>
        /// Gets email account options.
        /// </summary>
        /// <returns> The email account options. </returns>
        Task<EmailAccountOptions> GetAsync();

        /// <summary>
        /// Updates email account options.
        /// </summary>
        /// <param name="options"> Email account options to update. </param>
        Task UpdateAsync(EmailAccountOptions options);
    }
}

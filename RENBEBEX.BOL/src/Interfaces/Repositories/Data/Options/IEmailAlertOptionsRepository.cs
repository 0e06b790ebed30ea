using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Options
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing data relating to email alert options.
    /// </summary>
    public interface IEmailAlertOptionsRepository
    {
        /// <summary>
        /// Gets email alert options.
        /// </summary>
        /// <returns> The email alert options. </returns>
        Task<EmailAlertOptions> GetAsync();

        /// <summary>
        /// Updates email alert options.
        /// </summary>
        /// <param name="options"> Email alert options to update. </param>
        Task UpdateAsync(EmailAlertOptions options);
    }
}

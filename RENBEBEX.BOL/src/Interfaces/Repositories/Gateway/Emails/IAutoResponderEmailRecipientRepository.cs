using RENBEBEX.BOL.Domain.Emails;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    /// <summary>
    /// Contract for the recipients of auto reply emails.
    /// </summary>
    public interface IAutoResponderEmailRecipientRepository
    {
        /// <summary>
        /// Gets email recipients for the specified email identifier.
        /// </summary>
        /// <param name="emailId">The email identifier.</param>
        Task<IEnumerable<EmailRecipient>> ForEmailAsync(int emailId);

        /// <summary>
        /// Gets the specified eamil recipient.
        /// </summary>
        /// <param name="id">The identifier.</param>
        Task<EmailRecipient> GetAsync(int id);

        /// <summary>
        /// Saves the specified email recipient.
        /// </summary>
        /// <param name="emailRecipient">The email recipient.</param>
        Task<int> SaveAsync(EmailRecipient emailRecipient);
    }
}

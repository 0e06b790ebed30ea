using RENBEBEX.BOL.Domain.Emails;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    /// <summary>
    /// Reads the attachments of an auto reply email.
    /// </summary>
    public interface IAutoResponderEmailAttachmentRepository
    {
        /// <summary>
        /// Gets emails attachments for the specified email identifier.
        /// </summary>
        /// <param name="emailId">The email identifier.</param>
        Task<IEnumerable<EmailAttachment>> ForEmailAsync(int emailId);
    }
}

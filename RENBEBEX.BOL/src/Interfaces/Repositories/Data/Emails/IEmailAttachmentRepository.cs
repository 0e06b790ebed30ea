/*
 * Read contract returning the attachments that belong to one email, by the email's id.
 */
using RENBEBEX.BOL.Domain.Emails;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Emails
{
    public interface IEmailAttachmentRepository
    {
        Task<IEnumerable<EmailAttachment>> ForEmailAsync(int emailId);
    }
}

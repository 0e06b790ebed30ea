/*
 * Contract for email recipients: get one by id, list those of one email, or save one and get an
 * int back.
 */
using RENBEBEX.BOL.Domain.Emails;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Emails
{
    public interface IEmailRecipientRepository
    {
        Task<EmailRecipient> GetAsync(int id);
        Task<IEnumerable<EmailRecipient>> ForEmailAsync(int emailId);
        Task<int> SaveAsync(EmailRecipient emailRecipient);
    }
}

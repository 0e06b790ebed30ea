/*
 * Declares reading the recipients of one outgoing e-mail, fetching one recipient by id, and saving
 * a recipient, which returns an int.
 */
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    public interface IOutgoingEmailRecipientRepository
    {
        Task<IEnumerable<OutgoingEmailRecipient>?> GetForAsync(int emailId);
        Task<OutgoingEmailRecipient?> GetAsync(int id);
        Task<int> SaveAsync(OutgoingEmailRecipient emailRecipient);
    }
}

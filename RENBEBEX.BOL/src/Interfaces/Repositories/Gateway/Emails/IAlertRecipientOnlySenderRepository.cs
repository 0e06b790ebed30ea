/*
 * Declares a third address list of int/string pairs, also added to and deleted from by address
 * string.
 */
using RENBEBEX.BOL.Domain.Emails;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails
{
    public interface IAlertRecipientOnlySenderRepository
    {
        Task<IEnumerable<KeyValuePair<int,string>>?> GetAllAsync();
        Task AddAsync(string emailAddress);
        Task DeleteAsync(string emailAddress);
    }
}

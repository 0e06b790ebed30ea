/*
 * Declares reading contacts as id/name pairs and adding one contact.
 */
using RENBEBEX.BOL.Domain.Contacts;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Contacts
{
    /// <summary>
    /// Repository contract for Contacts
    /// </summary>
    public interface IContactRepository
    {
        Task<IEnumerable<KeyValuePair<int, string>>?> GetAllAsync();
        /// <summary>
        /// updateUserId defaults to UpdateUserId.None, so callers that omit it pass that value.
        /// </summary>
        Task<int> AddAsync(Contact contact, DAL.Gateway.Enums.UpdateUserId updateUserId = DAL.Gateway.Enums.UpdateUserId.None);
    }
}

/*
 * Contract for contacts: listing all, by ids, with users or deleted with users; finding one by id,
 * user id or name; adding, updating, deleting and restoring; and listing the objects a contact is
 * associated with.
 */
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Infrastructure;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IContactRepository
    {

        Task<IEnumerable<Contact>> GetAllContactsAsync();

        Task<IEnumerable<Contact>> GetContactsAsync(IEnumerable<int> contactIds);

        Task<IEnumerable<Contact>> GetAllContactsWithUsersAsync();

        Task<IEnumerable<Contact>> GetAllDeletedContactsWithUsersAsync();

        Task<Contact> GetContactByIdAsync(int contactId);

        Task<Contact> GetContactByUserIdAsync(int userId);

        Task<int> AddContactAsync(Contact contact);

        /// <summary>
        /// Delete and restore both take the id of the user making the change.
        /// </summary>
        Task DeleteContactAsync(int contactId, int updateUserId);
        Task RestoreContactAsync(int contactId, int updateUserId);

        Task<int> UpdateContactAsync(Contact contact);

        Task<Contact> GetContactByNameAsync(string name);

        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int contactId);
    }
}

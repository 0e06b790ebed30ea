/*
 * Persists contacts. It reads them in bulk, by a set of ids, by id, by user id or by name,
 * optionally with their users, and for deleted contacts too. Add, update, delete and restore take
 * the acting user's UserPrincipalities. It also lists a contact's associated objects and users,
 * and refreshes user contacts.
 */
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts
{
    public interface IContactRepository
    {
        Task<IEnumerable<Contact>> GetAllContactsAsync();

        /// <summary>
        /// Returns the contacts for the given ids in one call.
        /// </summary>
        Task<IEnumerable<Contact>> GetContactsAsync(IEnumerable<int> contactIds);

        Task<IEnumerable<Contact>> GetAllContactsWithUsersAsync();

        Task<IEnumerable<Contact>> GetAllDeletedContactsWithUsersAsync();

        Task<Contact> GetContactByIdAsync(int contactId);

        Task<Contact> GetContactByUserIdAsync(int userId);

        /// <summary>
        /// Add and update both return an int.
        /// </summary>
        Task<int> AddContactAsync(Contact contact, UserPrincipalities userPrincipalities);

        Task DeleteContactAsync(int contactId, UserPrincipalities userPrincipalities);

        Task RestoreContactAsync(int contactId, UserPrincipalities userPrincipalities);

        Task<int> UpdateContactAsync(Contact contact, UserPrincipalities userPrincipalities);

        Task<Contact> GetContactByNameAsync(string name);

        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int contactId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetUsersAsync(int contactId);

        Task RefreshUserContactsAsync();
    }
}

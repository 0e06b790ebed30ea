/*
 * Reads, adds, updates, deletes and restores contacts; writes take the acting user's
 * principalities, and add and update return an int.
 */
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Users;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Contacts;

public interface IContactManager
{
    Task<Contact> GetByIdAsync(int contactId);
    Task<int> UpdateContactAsync(Contact contact, UserPrincipalities userPrincipalities);
    Task<int> AddContactAsync(Contact contact, UserPrincipalities userPrincipalities);
    Task DeleteContactAsync(int contactId, UserPrincipalities userPrincipalities);
    Task RestoreContactAsync(int contactId, UserPrincipalities userPrincipalities);
}

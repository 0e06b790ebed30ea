/*
 * Coordinates saving contacts with the users linked to them and with the object log. Each write
 * goes to the contact repository first. Where needed, it then rewrites the ContactId on affected
 * user records through the users repository. It ends by recording a log entry of the matching
 * kind. Reads fill in the name of the last user who updated the contact. Because the link is
 * stored on each user record, adding and updating both need the contact id settled before any user
 * is touched.
 */
using RENBEBEX.BOL.Domain.Contacts;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using System.Linq;

namespace RENBEBEX.BOL.Managers.Contacts;

public class ContactManager : IContactManager
{
    private readonly IContactRepository _contactRepository;
    private readonly IUsersRepository _usersRepository;
    private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;
    private readonly IObjectLogRepository _objectLogRepository;

    public ContactManager(
        IContactRepository contactRepository,
        IUsersRepository usersRepository,
        IAssociatedObjectUpdateService associatedObjectUpdateService,
        IObjectLogRepository objectLogRepository)
    {
        _contactRepository = contactRepository;
        _usersRepository = usersRepository;
        _associatedObjectUpdateService = associatedObjectUpdateService;
        _objectLogRepository = objectLogRepository;
    }

    public async Task<Contact> GetByIdAsync(int contactId)
    {
        var contact = await _contactRepository.GetContactByIdAsync(contactId).ConfigureAwait(false);

        // UpdatedUserId is nullable, and a null compares as false here, so a contact with no
        // updater, or a zero one, skips the user lookup and keeps UpdatedUser as loaded.
        if (contact != null && contact.UpdatedUserId > 0)
        {
            var user = await _usersRepository.GetByIdAsync(contact.UpdatedUserId.Value).ConfigureAwait(false);

            // An updater id with no matching user yields an empty name rather than null.
            contact.UpdatedUser = user?.Name ?? string.Empty;
        }

        return contact;
    }

    public async Task<int> UpdateContactAsync(Contact contact, UserPrincipalities userPrincipalities)
    {
        // The id returned by the repository replaces the caller's, so the user sync and the log
        // entry below use the id the repository reports.
        contact.Id = await _contactRepository.UpdateContactAsync(contact, userPrincipalities).ConfigureAwait(false);

        // User links are synced after the save so the id is final, and before logging so the log
        // entry comes after the whole change.
        await UpdateUsersAsync(contact).ConfigureAwait(false);
        await _objectLogRepository.AddAsync(ObjectType.Contact, contact.Id, LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);

        return contact.Id;
    }

    public async Task<int> AddContactAsync(Contact contact, UserPrincipalities userPrincipalities)
    {
        // The caller's id is cleared so the repository receives 0 rather than any id the caller
        // set; the real id comes back from the insert.
        contact.Id = 0;

        contact.Id = await _contactRepository.AddContactAsync(contact, userPrincipalities).ConfigureAwait(false);

        // A new contact has no stored links, so each requested user is pointed straight at it.
        // This costs one user read and one user write per id, instead of the comparison used on
        // update.
        foreach (var userId in contact.Users)
        {
            var user = await _usersRepository.GetActiveByIdAsync(userId).ConfigureAwait(false);
            user.ContactId = contact.Id;
            await _usersRepository.UpdateUserAsync(user).ConfigureAwait(false);
        }

        await _objectLogRepository.AddAsync(ObjectType.Contact, contact.Id, LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);

        return contact.Id;
    }

    public async Task DeleteContactAsync(int contactId, UserPrincipalities userPrincipalities)
    {
        await _contactRepository.DeleteContactAsync(contactId, userPrincipalities).ConfigureAwait(false);
        await _objectLogRepository.AddAsync(ObjectType.Contact, contactId, LogEntryType.Deleted, userPrincipalities).ConfigureAwait(false);
    }

    public async Task RestoreContactAsync(int contactId, UserPrincipalities userPrincipalities)
    {
        await _contactRepository.RestoreContactAsync(contactId, userPrincipalities).ConfigureAwait(false);
        await _objectLogRepository.AddAsync(ObjectType.Contact, contactId, LogEntryType.Restored, userPrincipalities).ConfigureAwait(false);
    }

    private async Task UpdateUsersAsync(Contact contact)
    {
        // Only the user ids (the keys) of the stored links are kept; the names are dropped because
        // the comparison is on ids alone.
        var existingUsers = (await GetUsersAsync(contact.Id).ConfigureAwait(false)).Select(x => x.Key).ToList();

        // Compares the stored user ids with contact.Users, using each id as its own key. The
        // callbacks link a user, do nothing for a user present on both sides, or unlink a user.
        await _associatedObjectUpdateService.UpdateAsync(
            item => item,
            existingUsers,
            contact.Users,
            item => AddUserAsync(contact.Id, item),
            (updated, existing) => Task.CompletedTask,
            item => RemoveUserAsync(item)).ConfigureAwait(false);
    }

    private Task<IEnumerable<KeyValuePair<int, string>>> GetUsersAsync(int contactId)
    {
        return _contactRepository.GetUsersAsync(contactId);
    }

    private async Task AddUserAsync(int id, int userId)
    {
        var user = await _usersRepository.GetActiveByIdAsync(userId).ConfigureAwait(false);
        user.ContactId = id;
        await _usersRepository.UpdateUserAsync(user).ConfigureAwait(false);
    }

    private async Task RemoveUserAsync(int userId)
    {
        var user = await _usersRepository.GetActiveByIdAsync(userId).ConfigureAwait(false);
        // Unlinking resets ContactId to its type's default value; the user record itself is kept
        // and saved.
        user.ContactId = default;
        await _usersRepository.UpdateUserAsync(user).ConfigureAwait(false);
    }
}

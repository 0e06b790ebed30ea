/*
 * Resolves the database user record for a login name in one database, reviving a deleted user or
 * creating a new one when no active user exists. Repositories are built per database id through
 * the factories, and every path ends by recording the login time. For an existing or revived user
 * it also checks that the stored current selection is still valid, and repairs it with an existing
 * selection or a new one.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Contacts;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Users;
using RENBEBEX.DAL.Enums;

namespace RENBEBEX.BOL.Managers.Users;
public class DatabaseUserManager : IDatabaseUserManager
{
    /// <summary>
    /// Factories keyed by database id, so each call works against the repositories of the requested
    /// database.
    /// </summary>
    private readonly Func<int, IUsersRepository> _usersRepositoryFunc;
    private readonly Func<int, IContactRepository> _contactsRepositoryFunc;
    public DatabaseUserManager(Func<int, IUsersRepository> usersRepositoryFunc, Func<int, IContactRepository> contactRepositoryFunc)
    {
        _usersRepositoryFunc = usersRepositoryFunc;
        _contactsRepositoryFunc = contactRepositoryFunc;
    }

    public async Task<DatabaseUser> GetOrCreateUserAsync(string userName, int databaseId)
    {
        IUsersRepository usersRepository = _usersRepositoryFunc.Invoke(databaseId);
        DatabaseUser user = await usersRepository.GetUserByNameAsync(userName).ConfigureAwait(false);
        if (user == null)
        {
            // If no active user has this name, a deleted one is restored. A null id means none was
            // found, and a restored user that GetActiveByIdAsync still can't load falls through to
            // creation below.
            var deletedUserId = await usersRepository.RestoreUserAsync(userName).ConfigureAwait(false);
            if (deletedUserId != null)
            {
                user = await usersRepository.GetActiveByIdAsync(deletedUserId.Value).ConfigureAwait(false);
            }
        }
        if (user == null)
        {
            var userId = await usersRepository.CreateUserAsync(userName).ConfigureAwait(false);
            user = await usersRepository.GetActiveByIdAsync(userId).ConfigureAwait(false);
            // A new user gets its contacts refreshed and a fresh current selection. The selection
            // id is assigned to the returned object without an UpdateUserAsync call.
            await _contactsRepositoryFunc.Invoke(databaseId).RefreshUserContactsAsync().ConfigureAwait(false);
            user.CurrentSelectionID = await usersRepository.CreateCurrentSelectionAsync(userId, userName).ConfigureAwait(false);
        }
        else if(!await usersRepository.ValidateCurrentSelectionAsync(user.Id, user.CurrentSelectionID).ConfigureAwait(false))
        {
            // Reached when the stored CurrentSelectionID fails validation. An existing selection
            // found for the user is written back with UpdateUserAsync; otherwise a new one is
            // created.
            int? currentSelectionId = await usersRepository.FindCurrentSelectionAsync(user.Id).ConfigureAwait(false);
            if(currentSelectionId.HasValue)
            {
                user.CurrentSelectionID = currentSelectionId.Value;
                await usersRepository.UpdateUserAsync(user).ConfigureAwait(false);
            }
            else
            {
                user.CurrentSelectionID = await usersRepository.CreateCurrentSelectionAsync(user.Id, userName).ConfigureAwait(false);
            }
        }
        // Runs on every path, including for a newly created user.
        await usersRepository.UpdateLastLoginAsync((UpdateUserId)user.Id).ConfigureAwait(false);
        return user;
    }
}

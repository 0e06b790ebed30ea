/*
 * Declares get-or-create of a DatabaseUser for a user name and a database ID.
 */
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Users
{
    public interface IDatabaseUserManager
    {
        Task<DatabaseUser> GetOrCreateUserAsync(string userName, int databaseId);
    }
}

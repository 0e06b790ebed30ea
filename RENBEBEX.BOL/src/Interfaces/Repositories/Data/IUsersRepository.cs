/*
 * Contract for database users: reading by id, name or all, getting or creating by user name,
 * updating, and reading or setting a user's temporary and current web selection.
 */
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IUsersRepository
    {
        /// <summary>
        /// Identifies both the user and the transfer target by a name and a Guid.
        /// </summary>
        Task DeleteUserAsync(string userName, System.Guid userId, string transferTo, System.Guid transferId);

        Task<DatabaseUser> GetActiveByIdAsync(int id);

        Task<IEnumerable<DatabaseUser>> GetAllUsersAsync();

        Task<DatabaseUser> GetByIdAsync(int id);

        Task<DatabaseUser> GetOrCreateUserAsync(string username);

        Task<int> GetUserIdAsync(string userName);

        Task<DatabaseUser> GetUserByNameAsync(string userName);

        Task<int> GetTemporarySelectionIdAsync(int userId);

        Task UpdateUserAsync(DatabaseUser user);

        Task UpdateWebCurrentSelectionAsync(int userId, int selectionId);
    }
}

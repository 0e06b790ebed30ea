/*
 * Declares per-user selection state: reading the current and temporary selection IDs and setting
 * the current one. It also declares a synchronous, parameterless SetCurrentDatabaseId.
 */
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Users
{
    public interface IUserConfigurationManager
    {
        Task<int> GetCurrentSelectionIdAsync(UserPrincipalities userPrincipalities);

        Task<int> GetTemporarySelectionIdAsync(UserPrincipalities userPrincipalities);

        void SetCurrentDatabaseId();

        Task SetCurrentSelectionIdAsync(UserPrincipalities userPrincipalities, int selectionId);
    }
}

/*
 * Async contract that deletes a selection within a database and returns a collection of
 * SelectionDeleteError for the caller to inspect.
 */
using RENBEBEX.BOL.ClientData.Selections;
using RENBEBEX.BOL.Domain.Enums.Selections;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Selections;

public interface ISelectionDeletionManager
{
    /// <summary>
    /// databaseId comes after principalities; the returned errors are data, not only exceptions.
    /// </summary>
    Task<ICollection<SelectionDeleteError>> DeleteSelectionAsync(int selectionid,
        UserPrincipalities userPrincipalities,
        int databaseId);
}

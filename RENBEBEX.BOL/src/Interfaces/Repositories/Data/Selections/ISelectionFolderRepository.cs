/*
 * Asynchronous contract for selection folders. It creates, updates and deletes folders, and adds
 * or removes selections in them. It lists folders through GetAllAsync or GetForUserAsync, by name,
 * or for a selection. Add, update and the selection-membership calls take the acting user's
 * principalities, while DeleteAsync takes only the folder id.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;

public interface ISelectionFolderRepository
{
    Task AddAsync(RENBEBEX.BOL.Domain.Selections.SelectionFolder folder, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task AddSelectionAsync(int folderId, int selectionId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task RemoveSelectionAsync(int folderId, int selectionId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task UpdateAsync(RENBEBEX.BOL.Domain.Selections.SelectionFolder folder, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task DeleteAsync(int selectionFolderId);

    Task<IEnumerable<RENBEBEX.BOL.Domain.Selections.SelectionFolder>> GetAllAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task<IEnumerable<RENBEBEX.BOL.Domain.Selections.SelectionFolder>> GetForUserAsync(RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    /// <summary>
    /// Keyed by folder id, unlike ForSelectionAsync, which is keyed by selection id.
    /// </summary>
    Task<IEnumerable<KeyValuePair<int, string>>> UnselectedSelectionsAsync(int selectionFolderId);

    Task<IEnumerable<KeyValuePair<int, string>>> ByNameAsync(string name);

    Task<IEnumerable<KeyValuePair<int, string>>> ForSelectionAsync(int selectionId);
}

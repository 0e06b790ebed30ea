/*
 * Declares the asynchronous contract for selection folders. Add, update, delete and the folder
 * lists take a SelectionFolder or its integer ID along with the acting UserPrincipalities. The
 * duplicate-name check and the unselected-selection lookup take only a name or IDs.
 */
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Selections
{
    public interface ISelectionFolderManager
    {
        Task AddAsync(SelectionFolder folder, UserPrincipalities userPrincipalities);
        Task UpdateAsync(SelectionFolder folder, UserPrincipalities userPrincipalities);
        Task DeleteAsync(int selectionFolderId, UserPrincipalities userPrincipalities);

        Task<IEnumerable<SelectionFolder>> GetForUserAsync(UserPrincipalities userPrincipalities);
        Task<IEnumerable<SelectionFolder>> GetAllAsync(UserPrincipalities userPrincipalities);
        Task<IEnumerable<KeyValuePair<int, string>>> UnselectedSelectionsAsync(int selectionFolderId);
        Task<int?> GetDuplicateAsync(string name, int? existingFolderId);
    }
}

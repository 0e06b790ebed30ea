/*
 * Async contract to add a selection, which returns an int, and to update it, either directly or
 * against a filtered selection id, with the acting user's principalities.
 */
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Selections;

public interface ISelectionCreationManager
{
    Task<int> AddAsync(Selection selection, UserPrincipalities userPrincipalities);

    /// <summary>
    /// isPermanentSelection is passed with the update; AddAsync has no such flag.
    /// </summary>
    Task UpdateAsync(Selection selection, bool isPermanentSelection, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Takes a second selection id for the filtered selection being updated.
    /// </summary>
    Task UpdateFilteredSelectionAsync(Selection selection, int filteredSelectionId,
                                      UserPrincipalities userPrincipalities);
}

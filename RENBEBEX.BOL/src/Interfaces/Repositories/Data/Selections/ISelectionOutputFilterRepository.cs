/*
 * Manages per-selection report output filters. It lists them, saves one by id with a show flag,
 * and adds or removes exclusions by report name.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;

public interface ISelectionOutputFilterRepository
{
    Task<IEnumerable<string>> ReportsNotAvailableInSelectionAsync(int selectionId);

    Task<IEnumerable<RENBEBEX.BOL.Domain.Selections.SelectionOutputFilter>> GetForSelectionAsync(int selectionId);

    /// <summary>
    /// Takes plain values rather than a SelectionOutputFilter object, and no user principalities.
    /// </summary>
    Task SaveSelectionOutputFilterAsync(int selectionOutputFilterId, int selectionId, string reportName, bool show);

    Task AddExclusionAsync(string reportName, int selectionId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);

    Task RemoveExclusionAsync(string reportName, int selectionId, RENBEBEX.BOL.Domain.Users.UserPrincipalities userPrincipalities);
}

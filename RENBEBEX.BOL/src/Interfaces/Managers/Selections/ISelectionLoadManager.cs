/*
 * Declares two reads for one selection ID: a SelectionSummary, and a full Selection load that also
 * takes the caller's UserPrincipalities.
 */
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Selections
{
    public interface ISelectionLoadManager
    {
        Task<SelectionSummary> GetSummaryAsync(int selectionId);
        Task<Selection> LoadAsync(int selectionId, UserPrincipalities userPrincipalities);
    }
}

/*
 * Declares a single paged, sortable grid read for one selection, with a flag for merging sources.
 */
using RENBEBEX.BOL.Domain.Selections;

namespace RENBEBEX.BOL.Interfaces.Managers.Selections
{
    public interface ISelectionTableManager
    {
        Task<SelectionTableGridData> GetGridDataAsync(int selectionId, bool mergeSources, int page, int size, string sortExpression);
    }
}

/*
 * Declares reading and updating the report names attached to one selection ID.
 */
namespace RENBEBEX.BOL.Interfaces.Managers.Selections
{
    public interface ISelectionReportManager
    {
        Task<IEnumerable<String>> LoadReportsAsync(int selectionId);
        Task UpdateReportsAsync(int selectionId, IEnumerable<string> updatedReportNames);
    }
}

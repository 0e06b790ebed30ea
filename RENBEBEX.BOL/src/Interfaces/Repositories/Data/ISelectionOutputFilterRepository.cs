/*
 * Contract for which reports show for a selection: listing reports not available, copying outputs
 * between selections, including a report for many selections, and reading and saving per-selection
 * output filter rows.
 */
using RENBEBEX.BOL.Domain.Selections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface ISelectionOutputFilterRepository
    {
        Task<IEnumerable<string>> ReportsNotAvailableInSelectionAsync(int selectionId);

        Task<int> CopyOutputsAsync(int sourceSelectionId, int destinationSelectionId);

        Task IncludeAsync(string reportName, IEnumerable<int> selectionIds);

        Task<IEnumerable<SelectionOutputFilter>> GetForSelectionAsync(int selectionId);

        Task SaveSelectionOutputFilter(int selectionOutputFilterId, int selectionId, string reportName, bool show);
    }
}

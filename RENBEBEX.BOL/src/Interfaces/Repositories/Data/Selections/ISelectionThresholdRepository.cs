/*
 * Returns the breach importance values, as ints, for one selection.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Selections
{
    public interface ISelectionThresholdRepository
    {
        Task<IEnumerable<int>> GetBreachImportancesAsync(int selectionId);
    }
}

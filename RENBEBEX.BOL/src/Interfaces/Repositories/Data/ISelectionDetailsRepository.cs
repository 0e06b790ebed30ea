/*
 * Reads a summary of one selection's details by its id.
 */
using RENBEBEX.BOL.Domain.Selections;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface ISelectionDetailsRepository
    {
        Task<SelectionSummary> GetDetailsAsync(int selectionId);
    }
}

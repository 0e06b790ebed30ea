/*
 * Single-member contract that reads SelectionDetails for one selection id.
 */
using RENBEBEX.BOL.Domain.Selections;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;

public interface ISelectionDetailsRepository
{
    Task<SelectionDetails> GetDetailsAsync(int selectionId);
}

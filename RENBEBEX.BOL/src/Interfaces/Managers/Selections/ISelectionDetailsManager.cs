/*
 * Async contract that returns SelectionDetails for one selection id.
 */
using RENBEBEX.BOL.Domain.Selections;

namespace RENBEBEX.BOL.Interfaces.Managers.Selections;

public interface ISelectionDetailsManager
{
    Task<SelectionDetails> GetDetailsAsync(int selectionId);
}

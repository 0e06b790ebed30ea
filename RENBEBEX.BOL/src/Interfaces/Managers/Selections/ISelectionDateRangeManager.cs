/*
 * Synchronous contract that produces a string from a selection id and a database id.
 */
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Selections
{
    public interface ISelectionDateRangeManager
    {
        string Generate(int selectionId, int databaseId);
    }
}

/*
 * Async contract that returns all ExportDetails entries, taking no arguments.
 */
using RENBEBEX.BOL.Domain.Selections;

namespace RENBEBEX.BOL.Interfaces.Managers.Selections;

public interface ISelectionExportManager
{
    Task<IEnumerable<ExportDetails>> GetAllAsync();
}

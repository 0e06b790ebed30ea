/*
 * Declares one async query returning AuditHistory entries for an import data row by its long id.
 */
using RENBEBEX.BOL.Domain.Audits;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Importing
{
    public interface IImportDataAuditHistoryManager
    {
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(long importDataId);
    }
}

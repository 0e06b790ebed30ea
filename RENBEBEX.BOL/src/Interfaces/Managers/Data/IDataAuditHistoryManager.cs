/*
 * Declares one async query returning AuditHistory entries for a data item by its long id.
 */
using RENBEBEX.BOL.Domain.Audits;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Data
{
    public interface IDataAuditHistoryManager
    {
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(long dataId);
    }
}

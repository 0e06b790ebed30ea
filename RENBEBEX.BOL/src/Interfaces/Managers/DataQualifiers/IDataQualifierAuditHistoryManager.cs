/*
 * Declares one async query returning AuditHistory entries for a data qualifier by its int id.
 */
using RENBEBEX.BOL.Domain.Audits;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.DataQualifiers
{
    public interface IDataQualifierAuditHistoryManager
    {
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(int id);
    }
}

/*
 * Declares one async query returning AuditHistory entries for a data source by its int id.
 */
using RENBEBEX.BOL.Domain.Audits;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.DataSources
{
    public interface IDataSourceAuditHistoryManager
    {
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(int id);
    }
}

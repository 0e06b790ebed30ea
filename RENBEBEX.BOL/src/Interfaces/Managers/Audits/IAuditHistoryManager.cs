/*
 * Reads the audit history entries for one record by id.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Audits;

public interface IAuditHistoryManager
{
    Task<IEnumerable<AuditHistory>> GetHistoryAsync(int id);
}

/*
 * Declares one asynchronous call that returns audit history entries for a single id.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Obligations
{
    public interface IObligationConditionAuditHistoryManager
    {
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(int id);
    }
}

/*
 * Declares fetching the audit history entries for one variable suite by its integer id.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Variables
{
    public interface IVariableSuiteAuditHistoryManager
    {
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(int variableSuiteId);
    }
}

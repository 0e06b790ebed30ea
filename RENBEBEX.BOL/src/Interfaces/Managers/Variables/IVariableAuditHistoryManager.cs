/*
 * Declares fetching the audit history entries for one variable by its integer id.
 */
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Variables
{
    public interface IVariableAuditHistoryManager
    {
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(int id);
    }
}

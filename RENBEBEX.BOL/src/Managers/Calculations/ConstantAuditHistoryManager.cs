/*
 * Returns a constant's audit history straight from the audit repository, without filtering rows or
 * translating values.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;

namespace RENBEBEX.BOL.Managers.Calculations
{
    public class ConstantAuditHistoryManager : IConstantAuditHistoryManager
    {
        private readonly IAuditHistoryRepository _auditHistoryRepository;

        public ConstantAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository)
        {
            _auditHistoryRepository = auditHistoryRepository;
        }

        /// <summary>
        /// The repository's task is returned as is, with no await here.
        /// </summary>
        public Task<IEnumerable<AuditHistory>> GetHistoryAsync(int constantId)
        {
            return _auditHistoryRepository.GetConstantHistoryAsync(constantId);
        }
    }
}

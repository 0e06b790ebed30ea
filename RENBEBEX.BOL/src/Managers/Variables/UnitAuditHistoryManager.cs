/*
 * Reads the audit history of one unit by passing its id straight to the audit history repository;
 * no filtering or ordering is added here, so results come back as the repository returns them.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Managers.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Variables
{
    public class UnitAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository) : IUnitAuditHistoryManager
    {
        #region Fields

        private readonly IAuditHistoryRepository _auditHistoryRepository = auditHistoryRepository;

        #endregion Fields

        #region Methods

        public Task<IEnumerable<AuditHistory>> GetHistoryAsync(int id)
        {
            return _auditHistoryRepository.GetUnitHistoryAsync(id);
        }

        #endregion Methods
    }
}

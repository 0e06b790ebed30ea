/*
 * Returns a data qualifier's audit history by passing the id straight to the audit history
 * repository. Nothing is filtered, ordered or mapped here.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Interfaces.Managers.DataQualifiers;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AuditHistories;

namespace RENBEBEX.BOL.Managers.DataQualifiers
{
    public class DataQualifierAuditHistoryManager : IDataQualifierAuditHistoryManager
    {
        private readonly IAuditHistoryRepository _auditHistoryRepository;

        public DataQualifierAuditHistoryManager(IAuditHistoryRepository auditHistoryRepository)
        {
            _auditHistoryRepository = auditHistoryRepository;
        }

        /// <summary>
        /// The id is forwarded unchanged, so results come back exactly as the repository returns
        /// them.
        /// </summary>
        public Task<IEnumerable<AuditHistory>> GetHistoryAsync(int id) => _auditHistoryRepository.GetDataQualifierHistoryAsync(id);
    }
}

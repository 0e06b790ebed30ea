/*
 * Declares one async query returning AuditHistory entries for a document by its int id.
 */
using RENBEBEX.BOL.Domain.Audits;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Documents
{
    public interface IDocumentAuditHistoryManager
    {
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(int documentId);
    }
}

/*
 * Declares one async query returning AuditHistory entries for an email alert by its int id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Audits;

namespace RENBEBEX.BOL.Interfaces.Managers.Emails
{
    public interface IEmailAlertAuditManager
    {
        Task<IEnumerable<AuditHistory>> GetHistoryAsync(int emailAlertId);
    }
}

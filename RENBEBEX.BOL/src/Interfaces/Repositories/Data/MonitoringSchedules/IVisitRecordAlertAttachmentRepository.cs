/*
 * Stores alert attachments per visit, each with an alert type, a code and a name. Reads return one
 * alert type and string pair per attachment, and removal matches on visit, alert type and code.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordAlertAttachmentRepository
    {
        Task AddAsync(int visitId, AlertType alertType, string code, string name);
        Task<IEnumerable<KeyValuePair<AlertType, string>>> GetForAsync(int visitId);
        Task RemoveAsync(int visitId, AlertType alertType, string code);
    }
}

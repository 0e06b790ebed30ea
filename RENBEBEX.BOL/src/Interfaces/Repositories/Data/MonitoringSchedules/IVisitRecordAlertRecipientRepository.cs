/*
 * Links contact ids to a visit per alert type. Reads return alert type and contact id pairs rather
 * than a dictionary, so an alert type may repeat.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordAlertRecipientRepository
    {
        Task AddAsync(int visitId, AlertType alertType, int contactId);
        Task<IEnumerable<KeyValuePair<AlertType, int>>> GetForAsync(int visitId);
        Task RemoveAsync(int visitId, AlertType alertType, int contactId);
    }
}

/*
 * Declares how alert recipients are kept for each monitoring schedule. Contacts are added or
 * removed for an alert type under the user's principalities, and read either directly or as a
 * hierarchy.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IMonitoringScheduleAlertRecipientRepository
    {
        /// <summary>
        /// Add and remove take the same schedule, alert type and contact id, which together
        /// identify one recipient entry.
        /// </summary>
        Task AddAsync(int monitoringScheduleId, AlertType alertType, int contactId,
            UserPrincipalities userPrincipalities);

        Task<IEnumerable<RecipientInheritedItem>> GetForAsync(int monitoringScheduleId);

        Task<IEnumerable<HierarchicalAlertRecipient>> GetHierarchicalForAsync(int monitoringScheduleId);

        Task RemoveAsync(int monitoringScheduleId, AlertType alertType, int contactId,
            UserPrincipalities userPrincipalities);
    }
}

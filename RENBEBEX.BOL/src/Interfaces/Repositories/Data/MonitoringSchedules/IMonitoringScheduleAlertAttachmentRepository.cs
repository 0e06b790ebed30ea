/*
 * Declares how alert attachments are kept for each monitoring schedule. They are added and removed
 * by alert type and code under the user's principalities, and read either directly or as a
 * hierarchy.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IMonitoringScheduleAlertAttachmentRepository
    {
        /// <summary>
        /// A name is supplied only when adding. Removal finds the attachment by schedule, alert
        /// type and code alone.
        /// </summary>
        Task AddAsync(int monitoringScheduleId, AlertType alertType, string code, string name,
            UserPrincipalities userPrincipalities);

        Task<IEnumerable<AttachmentInheritedItem>> GetForAsync(int monitoringScheduleId);

        Task<IEnumerable<HierarchicalAlertAttachment>> GetHierarchicalForAsync(int monitoringScheduleId);

        Task RemoveAsync(int monitoringScheduleId, AlertType alertType, string code,
            UserPrincipalities userPrincipalities);
    }
}

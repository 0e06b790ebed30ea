/*
 * Declares the QA/QC sample types of a monitoring schedule. Each is added with a quantity and
 * removed by its sample type id under the user's principalities, and reads are split into blanks
 * and replicates.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IMonitoringScheduleQAQCSampleTypeRepository
    {
        Task AddAsync(int monitoringScheduleId, int sampleTypeId, double quantity, UserPrincipalities userPrincipalities);
        Task<IEnumerable<SampleTypeInheritedItem>> GetBlanksAsync(int monitoringScheduleId);
        Task<IEnumerable<SampleTypeInheritedItem>> GetReplicatesAsync(int monitoringScheduleId);
        Task RemoveAsync(int monitoringScheduleId, int sampleTypeId, UserPrincipalities userPrincipalities);
    }
}

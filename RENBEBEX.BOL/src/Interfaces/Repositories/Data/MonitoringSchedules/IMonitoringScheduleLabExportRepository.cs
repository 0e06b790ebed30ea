/*
 * Declares one read that returns the laboratory measures for a given sample point within a
 * monitoring schedule.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IMonitoringScheduleLabExportRepository
    {
        Task<IEnumerable<LaboratoryMeasure>> GetLaboratoryMeasuresAsync(int monitoringScheduleId, int samplePointId);
    }
}

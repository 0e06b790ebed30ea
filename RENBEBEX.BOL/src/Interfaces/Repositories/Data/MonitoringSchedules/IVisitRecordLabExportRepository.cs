/*
 * Reads laboratory measures for one sample point within one visit record, and both ids must be
 * given.
 */
using System.Threading.Tasks;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordLabExportRepository
    {
        Task<IEnumerable<RENBEBEX.BOL.Domain.MonitoringSchedules.LaboratoryMeasure>> GetLaboratoryMeasuresAsync(int visitRecordId, int samplePointId);
    }
}

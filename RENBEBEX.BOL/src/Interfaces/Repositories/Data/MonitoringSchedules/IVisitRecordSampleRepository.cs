/*
 * Updates the status, comment, type, reference and date of a sample for one sample point on one
 * visit record. The sample type id may be null.
 */
using System;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordSampleRepository
    {
        Task UpdateSampleStatusAsync(int visitRecordId, int samplePointId, int sampleStatusId, string comment, int? sampleTypeId, string sampleReference, DateTime sampleDate);
    }
}

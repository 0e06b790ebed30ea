/*
 * Manages the sample points of a visit record. It reads them as id and string pairs or as
 * statuses, looks up one record by sample point and visit, and rewrites them through AddAsync and
 * RemoveAllAsync.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordSamplePointRepository
    {
        Task<IEnumerable<KeyValuePair<int, string>>> GetForAsync(int visitRecordId);
        Task<IEnumerable<SamplePointStatus>> GetStatusForAsync(int visitRecordId);
        /// <summary>
        /// Arguments go sample point first and visit second, the reverse of
        /// GetVisitSamplePointByVisitIdAsync. Both are int, so swapping them still compiles.
        /// </summary>
        Task<RENBEBEX.BOL.Domain.MonitoringSchedules.Visits.VisitRecordSamplePoint> GetVisitRecordNonQAQCSamplePointBySampleIdAndVisitIdAsync(int samplePointId, int visitId);
        /// <summary>
        /// Narrows the lookup to one sample type id and one sample reference.
        /// </summary>
        Task<RENBEBEX.BOL.Domain.MonitoringSchedules.Visits.VisitRecordSamplePoint> GetVisitRecordSamplePointBySampleTypeAsync(int samplePointId, int visitId, int sampleTypeId, string sampleReference);
        Task<int> GetVisitRecordSamplePointOrderOrNextAsync(int samplePointId, int visitId);
        Task<RENBEBEX.BOL.Domain.MonitoringSchedules.Visits.VisitRecordSamplePoint> GetVisitSamplePointByVisitIdAsync(int visitId, int samplePointId);
        /// <summary>
        /// Writes one row with all of its fields at once. The planned date, contact id and assigned
        /// date are nullable, while the sample type id and order are required ints.
        /// </summary>
        Task AddAsync(int visitRecordId, int samplePointId, int sampleStatus, bool sampleTaken, string comment, string sampleReference, DateTime? plannedDate, int? contactId, DateTime? assignedDate, string containerCode, int sampleTypeId, int order);
        Task RemoveAllAsync(int visitRecordId);
    }
}

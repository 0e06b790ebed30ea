/*
 * Declares asynchronous lookups of a visit record's sample points, each keyed by a sample point
 * and a visit. One variant filters by sample type and reference, and another returns an int order.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules.Visits
{
    public interface IVisitSamplePointRepository
    {
        Task<VisitRecordSamplePoint> GetVisitRecordNonQACSamplePointBySampleIdAndVisitIdAsync(int samplePointId, int visitId);
        Task<VisitRecordSamplePoint> GetVisitRecordSamplePointBySampleTypeAsync(int samplePointId, int visitId, int sampleTypeId, string sampleReference);
        Task<int> GetVisitRecordSamplePointOrderOrNextAsync(int samplePointId, int visitId);
        /// <summary>
        /// Takes visitId first and samplePointId second, unlike the members above; both are ints,
        /// so the compiler won't catch swapped arguments.
        /// </summary>
        Task<VisitRecordSamplePoint> GetVisitSamplePointByVisitIdAsync(int visitId, int samplePointId);
    }
}

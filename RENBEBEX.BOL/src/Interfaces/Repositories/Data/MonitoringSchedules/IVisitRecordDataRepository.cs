using System.Data;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordDataRepository
    {
        /// <summary>
        /// Returns all visit data for a given visitId and sourceId.
        /// </summary>
        Task<DataTable> GetVisitDataAsync(int visitId, int userId, int sourceId, string culture);
        /// <summary>
        /// Fills visit data from an upload batch; the batch id matches the one set on the raw
        /// upload record.
        /// </summary>
        Task PopulateByBatchAsync(int visitRecordId, int batchId);
    }
}

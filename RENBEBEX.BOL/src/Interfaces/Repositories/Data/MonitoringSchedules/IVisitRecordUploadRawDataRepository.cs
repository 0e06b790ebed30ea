/*
 * Stores raw upload text and returns an int id, which UpdateAsync later ties to a batch and a
 * checkout.
 */
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordUploadRawDataRepository
    {
        Task<int> AddAsync(string uploadData);
        Task UpdateAsync(int uploadRawDataId, int batchId, int checkoutId);
    }
}

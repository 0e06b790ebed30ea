/*
 * Declares adding raw upload data against a checked-out id, which returns an int, and setting a
 * batch id on an upload raw data record.
 */
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules.Visits
{
	public interface IVisitRecordUploadRawDataRepository
	{
		Task<int> AddAsync(int checkedOutId, string uploadData);
		Task UpdateBatchIdAsync(int uploadRawDataId, int batchId);
	}
}

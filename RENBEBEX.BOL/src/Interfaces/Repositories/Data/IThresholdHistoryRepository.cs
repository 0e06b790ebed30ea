/*
 * Asynchronously loads one ThresholdHistory by its int ID.
 */
using RENBEBEX.BOL.Domain.Thresholds;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
	public interface IThresholdHistoryRepository
	{
		Task<ThresholdHistory> GetAsync(int id);
	}
}

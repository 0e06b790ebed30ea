/*
 * Links sample type ids to a visit record.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordSampleTypeRepository
    {
        /// <summary>
        /// Returns id and string pairs, unlike GetForAsync, which returns bare ids.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetAllForIncludeQAQCAsync(int visitRecordId);
        Task<IEnumerable<int>> GetForAsync(int visitRecordId);
        Task AddAsync(int id, int sampleTypeId);
        Task RemoveAsync(int visitRecordId, int sampleTypeId);
    }
}

/*
 * Links data source ids to a visit record, with reads that return either bare ids or id and string
 * pairs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordDataSourceRepository
    {
        Task AddAsync(int visitRecordId, int dataSourceId);
        Task<IEnumerable<int>> GetForAsync(int visitId);
        /// <summary>
        /// Unlike GetForAsync, this method and GetSourcesForFieldAsync return id and string pairs
        /// for the visit rather than bare ids.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetSourcesAsync(int visitId);
        Task<IEnumerable<KeyValuePair<int, string>>> GetSourcesForFieldAsync(int visitId);
        Task RemoveAsync(int visitRecordId, int dataSourceId);
    }
}

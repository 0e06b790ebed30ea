/*
 * Records QAQC sample types with a quantity against a visit record. Reads them back split into
 * blanks and replicates.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordQAQCRepository
    {
        Task AddAsync(int visitRecordId, int sampleTypeId, double quantity);
        Task<IEnumerable<SampleTypeInheritedItem>> GetBlanksAsync(int visitRecordId);
        Task<IEnumerable<SampleTypeInheritedItem>> GetReplicatesAsync(int visitRecordId);
        /// <summary>
        /// Takes a visit id and a sample type id only, so unlike AddAsync it carries no quantity.
        /// </summary>
        Task UpdateVisitQAQCAsync(int visitId, int sampleTypeId);
        Task RemoveAsync(int visitRecordId, int sampleTypeId);
    }
}

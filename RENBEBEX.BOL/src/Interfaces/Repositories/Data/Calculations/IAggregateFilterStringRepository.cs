/*
 * Holds the filter strings of one aggregate, keyed by aggregateId: add them one at a time, read
 * them all back, or remove them all at once.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface IAggregateFilterStringRepository
    {
        Task AddAsync(int aggregateId, string filterString);

        Task<IEnumerable<string>> GetForAsync(int aggregateId);

        Task RemoveAllAsync(int aggregateId);
    }
}

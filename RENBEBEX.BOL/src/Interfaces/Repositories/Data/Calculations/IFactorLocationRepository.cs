/*
 * Extends the int-keyed association repository with factor value rows, which can be added,
 * updated, removed one at a time or read per factorId, plus removal of all locations of a factor.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Calculations;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface IFactorLocationRepository : IAssociationRepository<int>
    {
        Task AddValueAsync(int factorId, FactorValueRow newItem);

        /// <summary>
        /// includePlaceholders chooses whether placeholder rows are part of the result.
        /// </summary>
        Task<IEnumerable<FactorValueRow>> GetValuesAsync(int factorId, bool includePlaceholders);

        Task RemoveAllLocationsAsync(int factorId);

        Task RemoveValueAsync(int factorId, FactorValueRow removeItem);

        Task UpdateValueAsync(int factorId, FactorValueRow updatedItem);
    }
}

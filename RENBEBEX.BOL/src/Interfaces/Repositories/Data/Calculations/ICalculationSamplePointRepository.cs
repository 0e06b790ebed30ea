/*
 * Links a calculation, identified by id and CalculationType, to sample points or calculation
 * groups. It can add one link, read links back as id/name pairs, or remove them all.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface ICalculationSamplePointRepository
    {
        /// <summary>
        /// isCalculationGroup says whether samplePointOrCalculationGroupId holds a calculation
        /// group id or a sample point id.
        /// </summary>
        Task AddAsync(int calculationId, CalculationType calculationType, bool isCalculationGroup, int samplePointOrCalculationGroupId);

        /// <summary>
        /// excludeCalculationGroups leaves group links out of the returned pairs.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetForCalculationAsync(int calculationId, CalculationType calculationType, bool excludeCalculationGroups);

        Task RemoveAllAsync(int calculationId, CalculationType calculationType);
    }
}

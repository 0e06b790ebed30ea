/*
 * Holds the parameter values of one calculation: add one at a time, read those for a given
 * predefined type, or remove all of them for the calculation.
 */
using RENBEBEX.BOL.Domain.Calculations;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface IPredefinedCalculationParameterValueRepository
    {
        /// <summary>
        /// Returns an int for the added parameter value.
        /// </summary>
        Task<int> AddAsync(int calculationId, PredefinedCalculationParameterValue parameterValue);

        Task<IEnumerable<PredefinedCalculationParameterValue>> GetForCalculationAsync(int calculationId, int predefinedCalculationTypeId);

        Task RemoveAllAsync(int calculationId);
    }
}

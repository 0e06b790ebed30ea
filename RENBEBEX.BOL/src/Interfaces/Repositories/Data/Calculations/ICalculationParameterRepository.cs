/*
 * Contract for the parameter values stored against a calculation: add one at a time, read them for
 * a calculation and custom calculation type, or remove all at once.
 */
using RENBEBEX.BOL.Domain.Calculations;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface ICalculationParameterRepository
    {
        Task<int> AddAsync(int calculationId, CalculationParameterValue parameterValue);
        Task<IEnumerable<CalculationParameterValue>> GetForCalculationAsync(int calculationId, int customCalculationTypeId);
        Task RemoveAllAsync(int calculationId);
    }
}

/*
 * Reads and saves the ordering of calculations.
 */
using RENBEBEX.BOL.Domain.Calculations;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations;

public interface ICalculationManager
{
    Task<IEnumerable<CalculationOrder>> GetOrderingAsync();
    Task SaveOrderingAsync(IEnumerable<CalculationOrder> calculations);
}

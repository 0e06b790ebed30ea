/*
 * Reads calculation log entries one page at a time, filtered by user, calculation and a date
 * range.
 */
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations
{
    public interface ICalculationLogManager
    {
        /// <summary>
        /// startRow and pageSize pick the page; calculationType is nullable while calculationId is
        /// not.
        /// </summary>
        Task<IEnumerable<CalculationLog>> GetAsync(int userId, CalculationType? calculationType, int calculationId, CalculationLogDateFilter dateFilter, DateTime startDate, DateTime endDate, int startRow, int pageSize);
    }
}

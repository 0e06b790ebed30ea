/*
 * Reads calculation log entries filtered by user, an optional CalculationType, a calculation id
 * and a date filter over startDate to endDate, paged by startRow and pageSize.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface ICalculationLogRepository
    {
        /// <summary>
        /// A null calculationType leaves the type unconstrained at this level; the other filters
        /// are always passed.
        /// </summary>
        Task<IEnumerable<CalculationLog>> GetAsync(int userId, CalculationType? calculationType, int calculationId, CalculationLogDateFilter dateFilter, DateTime startDate, DateTime endDate, int startRow, int pageSize);
    }
}

/*
 * Reads completeness checkers by condition, by selection, by obligation or all at once. There is
 * also a complement query for checkers not in a condition.
 */
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.CompletenessCheckers
{
    public interface ICompletenessCheckerRepository
    {
        Task<IEnumerable<CompletenessChecker>> GetByConditionAsync(int conditionId);

        /// <summary>
        /// Complement of GetByConditionAsync for the same conditionId.
        /// </summary>
        Task<IEnumerable<CompletenessChecker>> GetNotInConditionAsync(int conditionId);

        Task<IEnumerable<CompletenessChecker>> GetBySelectionAsync(int selectionId);

        Task<IEnumerable<CompletenessChecker>> GetByObligationAsync(int obligationId);

        Task<IEnumerable<CompletenessChecker>> GetAllAsync();
    }
}

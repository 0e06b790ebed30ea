/*
 * Extends the base calculation operations for general calculations with active, all and deleted
 * listings and a check of a calculation given as text.
 */
using RENBEBEX.BOL.Domain.Calculations;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations
{
    public interface IGeneralCalculationManager : IBaseCalculationManager
    {
        /// <summary>
        /// Here the excludeInactive flag is on GetActiveAsync; in the predefined manager it is on
        /// GetAllAsync.
        /// </summary>
        Task<IEnumerable<CalculationListItem>> GetActiveAsync(bool excludeInactive);
        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();
        Task<IEnumerable<CalculationListItem>> GetDeletedAsync();
        Task<ValidateCalculationResult> ValidateCalculationAsync(string calculation);
    }
}

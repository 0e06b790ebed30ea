/*
 * Extends the base calculation operations for predefined calculations with active, deleted and
 * full listings and the list of predefined types.
 */
using RENBEBEX.BOL.Domain.Calculations;

namespace RENBEBEX.BOL.Interfaces.Managers.Calculations
{
    public interface IPredefinedCalculationManager : IBaseCalculationManager
    {
        Task<IEnumerable<CalculationListItem>> GetActiveAsync();
        Task<IEnumerable<CalculationListItem>> GetDeletedAsync();
        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(bool excludeInactive);
        Task<IEnumerable<PredefinedCalculationType>> GetTypesAsync();
    }
}

/*
 * Lists predefined calculations as int/string pairs or as list items, split into active and
 * deleted.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Calculations;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations
{
    public interface IPredefinedCalculationRepository
    {
        /// <summary>
        /// Here excludeInactive sits on the pair listing; GetActiveAsync takes no flag.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(bool excludeInactive);

        Task<IEnumerable<CalculationListItem>> GetActiveAsync();

        Task<IEnumerable<CalculationListItem>> GetDeletedAsync();
    }
}

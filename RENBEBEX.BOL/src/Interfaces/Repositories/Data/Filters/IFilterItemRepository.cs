/*
 * Read contract returning the filter items offered as options for filtering obligations.
 */
using RENBEBEX.BOL.Domain.Filters;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Filters
{
    public interface IFilterItemRepository
    {
        Task<IEnumerable<FilterItem>> GetObligationFilterOptionsAsync();
    }
}

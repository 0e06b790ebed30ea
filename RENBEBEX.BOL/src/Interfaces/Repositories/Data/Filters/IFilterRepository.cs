/*
 * Storage contract for saved obligation filters, each with a mapping of int keys to strings that
 * is saved with the filter, updated separately and read back by filter id.
 */
using RENBEBEX.BOL.Domain.Filters;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Filters
{
    public interface IFilterRepository
    {
        Task<IEnumerable<Filter>> GetFiltersForObligationsAsync(Guid userId);

        Task<Filter> SaveFilterForObligationsAsync(Filter filter, Dictionary<int, string> currentMapping);

        Task<Filter> GetFilterAsync(int filterId);

        Task DeleteFilter(int filterId);

        Task<bool> UpdateFilterAsync(Filter filter);

        Task<bool> UpdateMappingAsync(int id, Dictionary<int, string> currentMapping);

        Task<Dictionary<int, string>> GetFilterMapping(int filterId);
    }
}

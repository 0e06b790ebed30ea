/*
 * Loads the filter items of the obligation and obligation-condition object types and maps them to
 * domain FilterItem objects.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Filters;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Filters;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Filters
{
    public class FilterItemRepository : BaseRepository, IFilterItemRepository
    {
        private readonly IMapper _mapper;

        public FilterItemRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Awaits the Entity Framework query directly. ConfigureAwait(false) lets the mapping
        /// continue without returning to the caller's synchronisation context.
        /// </summary>
        public async Task<IEnumerable<FilterItem>> GetObligationFilterOptionsAsync()
        {
            // Obligation filter options are the filter items of the obligation and obligation condition object types.
            var items = await Context.tblFilterItems.Where(x=>x.lObjectTypeID == (int)ObjectType.Obligation || x.lObjectTypeID == (int)ObjectType.ObligationCondition).ToListAsync().ConfigureAwait(false);
            return _mapper.Map<IEnumerable<FilterItem>>(items);
        }
    }
}

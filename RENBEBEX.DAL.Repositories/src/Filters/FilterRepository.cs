/*
 * Stores and reads user-defined obligation filters with Entity Framework, converting between
 * domain Filter objects and table entities through AutoMapper. Each filter row has child mapping
 * rows keyed by its filter id, and callers read and write these as an integer-to-string
 * dictionary. Deleting a filter or replacing its mappings removes the old child rows in the same
 * save as the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Filters;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Filters;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Entities.CustomFiltering;

namespace RENBEBEX.DAL.Repositories.Filters
{
    public class FilterRepository : BaseRepository, IFilterRepository
    {
        private readonly IMapper _mapper;
        public FilterRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }
        public async Task<IEnumerable<Filter>> GetFiltersForObligationsAsync(Guid userId)
        {
            // Returns obligation filters the user owns plus those any user marked public, with the
            // query run in the database.
            var tblFilterForObligations = await Context.tblFilters.Where(x => x.lObjectTypeId == (int)ObjectType.Obligation && (x.lOwnerId == userId || x.bIsPublic == true)).ToListAsync().ConfigureAwait(false);

            return _mapper.Map<IEnumerable<Filter>>(tblFilterForObligations);
        }

        public async Task<Filter> GetFilterAsync(int filterId)
        {
            var tblFilter = await Context.tblFilters.Where(x => x.lFilterId == filterId).FirstOrDefaultAsync().ConfigureAwait(false);

            return _mapper.Map<Filter>(tblFilter);
        }

        public async Task DeleteFilter(int filterId)
        {
            var entity = await Context.tblFilters.Where(x => x.lFilterId == filterId).FirstOrDefaultAsync().ConfigureAwait(false);
            if (entity != null)
            {
                // Mapping rows are marked for removal together with the filter, so the single
                // SaveChangesAsync below commits both deletions.
                var tblFilterMapping = Context.tblFilterUdfMappings.Where(x => x.lFilterId == filterId);
                Context.tblFilterUdfMappings.RemoveRange(tblFilterMapping);
                Context.tblFilters.Remove(entity);
                await Context.SaveChangesAsync().ConfigureAwait(false);
            }
        }

        public async Task<Filter> SaveFilterForObligationsAsync(Filter filter, Dictionary<int, string> currentMapping)
        {
            var tblFilter = _mapper.Map<RENBEBEX.DAL.Entities.CustomFiltering.tblFilter>(filter);
            tblFilter.lObjectTypeId = (int)ObjectType.Obligation;
            Context.tblFilters.Add(tblFilter);
            var tblMappings = _mapper.Map<IEnumerable<tblFilterUdfMapping>>(currentMapping);
            // The filter is saved first so its key, filled in on save, can be stamped onto each
            // mapping row before those rows are added.
            var rowsAffected = await Context.SaveChangesAsync().ConfigureAwait(false);

            foreach (var tblMapping in tblMappings)
            {
                tblMapping.lFilterId = tblFilter.lFilterId;
            }

            Context.tblFilterUdfMappings.AddRange(tblMappings);
            Context.SaveChanges();
            // The result depends only on the first save's row count, not on whether the mapping
            // rows were written.
            if (rowsAffected > 0)
            {
                return _mapper.Map<Filter>(tblFilter);
            }
            return null;
        }

        public async Task<bool> UpdateFilterAsync(Filter filter)
        {
            var tblFilter = await Context.tblFilters.Where(x => x.lFilterId == filter.Id).SingleOrDefaultAsync().ConfigureAwait(false);
            if (tblFilter == null)
            {
                return false;
            }
            // Copies domain values onto the tracked entity. Marking it Modified makes the save
            // write every column, so a row is reported even when no value changed.
            _mapper.Map(filter, tblFilter);
            Context.Entry(tblFilter).State = EntityState.Modified;

            var rowsAffected = await Context.SaveChangesAsync().ConfigureAwait(false);
            if (rowsAffected > 0)
            {
               return true;
            }
            return false;
        }

        public async Task<bool> UpdateMappingAsync(int filterId, Dictionary<int, string> currentMapping)
        {
            // Replaces the whole mapping set: existing rows are deleted and the new ones inserted
            // in a single save.
            var tblMapping = Context.tblFilterUdfMappings.Where(x => x.lFilterId == filterId);
            Context.tblFilterUdfMappings.RemoveRange(tblMapping);

            var attributeMappings = _mapper.Map<IEnumerable<tblFilterUdfMapping>>(currentMapping);
            foreach(var tblFilerUdfMapping in attributeMappings)
            {
                tblFilerUdfMapping.lFilterId = filterId;
            }

            Context.tblFilterUdfMappings.AddRange(attributeMappings);

            var rowsAffected = await Context.SaveChangesAsync().ConfigureAwait(false);
            // An empty dictionary for a filter that had no mappings saves nothing, yet still
            // counts as success; clearing such a filter returns true.
            if (rowsAffected > 0 || currentMapping.Count == 0)
            {
                return true;
            }
            return false;
        }

        public async Task<Dictionary<int, string>> GetFilterMapping(int filterId)
        {
            var tblFilterMapping = await Context.tblFilterUdfMappings.Where(x => x.lFilterId == filterId).ToListAsync().ConfigureAwait(false);
            // Turns the stored rows back into the same integer-to-string dictionary that
            // SaveFilterForObligationsAsync and UpdateMappingAsync accept.
            return _mapper.Map<Dictionary<int, string>>(tblFilterMapping);
        }
    }
}

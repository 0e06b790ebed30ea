/*
 * Maintains which location objects belong to a translation grid through single data-context calls,
 * returning Tasks from AsyncHelper.Async. Unlike the data source and sample type link
 * repositories, it can also clear every location of a grid in one call.
 */
using RENBEBEX.BOL.Common;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class TranslationGridLocationRepository : BaseRepository, ITranslationGridLocationRepository
    {
        public TranslationGridLocationRepository(Lazy<DataDBContext> context)
           : base(context) { }

        public Task<IEnumerable<int>> GetForAsync(int translationGridId)
        {
            // Location ids are taken from each row's lObjectId.
            return AsyncHelper.Async(() => Context.GetLocationsForTranslationGrid(translationGridId).Select(x => x.lObjectId));
        }

        public Task AddAsync(int translationGridId, int locationId)
        {
            return AsyncHelper.Async(() =>
                {
                    Context.AddLocationForTranslationGrid(translationGridId, locationId);
                });
        }

        public Task RemoveAsync(int translationGridId, int locationId)
        {
            return AsyncHelper.Async(() => { Context.RemoveLocationForTranslationGrid(translationGridId, locationId); });
        }

        /// <summary>
        /// Removes all location links for the grid in one context call, instead of calling
        /// RemoveAsync once per location id.
        /// </summary>
        public Task RemoveAllAsync(int translationGridId)
        {
            return AsyncHelper.Async(() => { Context.RemoveAllLocationsForTranslationGrid(translationGridId); });
        }
    }
}

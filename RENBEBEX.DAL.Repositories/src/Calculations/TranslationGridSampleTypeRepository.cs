/*
 * Maintains which sample types belong to a translation grid. A caller can list the sample type
 * ids, add one link or remove one link, and each action is a single data-context call returned as
 * a Task from AsyncHelper.Async.
 */
using RENBEBEX.BOL.Common;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class TranslationGridSampleTypeRepository : BaseRepository, ITranslationGridSampleTypeRepository
    {
        public TranslationGridSampleTypeRepository(Lazy<DataDBContext> context)
            : base(context) { }

        public Task<IEnumerable<int>> GetForAsync(int translationGridId)
        {
            // Keeps only lSampleTypeId from each row, and the projection runs lazily when the
            // caller enumerates the result.
            return AsyncHelper.Async(() => Context.GetSampleTypesForTranslationGrid(translationGridId).Select(x => x.lSampleTypeId));
        }

        public Task AddAsync(int translationGridId, int sampleTypeId)
        {
            return AsyncHelper.Async(() => { Context.AddSampleTypeForTranslationGrid(translationGridId, sampleTypeId); });
        }

        public Task RemoveAsync(int translationGridId, int sampleTypeId)
        {
            return AsyncHelper.Async(() => { Context.RemoveSampleTypeForTranslationGrid(translationGridId, sampleTypeId); });
        }
    }
}

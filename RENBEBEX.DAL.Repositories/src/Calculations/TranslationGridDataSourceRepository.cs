/*
 * Maintains which data sources belong to a translation grid. A caller can list the source ids for
 * a grid, add one link or remove one link, and each action is a single data-context call wrapped
 * in AsyncHelper.Async.
 */
using RENBEBEX.BOL.Common;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Calculations
{
    public class TranslationGridDataSourceRepository : BaseRepository, ITranslationGridDataSourceRepository
    {
        public TranslationGridDataSourceRepository(Lazy<DataDBContext> context)
            : base(context) { }

        public Task<IEnumerable<int>> GetForAsync(int translationGridId)
        {
            // Keeps only lSourceId from each row, and the projection is deferred until the result
            // is enumerated.
            return AsyncHelper.Async(() => Context.GetDataSourcesForTranslationGrid(translationGridId).Select(x => x.lSourceId));
        }

        public Task AddAsync(int translationGridId, int datasourceId)
        {
            return AsyncHelper.Async(() =>
                {
                    Context.AddDataSourceForTranslationGrid(translationGridId, datasourceId);
                });
        }

        public Task RemoveAsync(int translationGridId, int dataSourceId)
        {
            return AsyncHelper.Async(() => { Context.RemoveDataSourceForTranslationGrid(translationGridId, dataSourceId); });
        }
    }
}

/*
 * Lists aggregates as ID and name pairs by calling GetAggregates on the shared data context, with
 * AsyncHelper wrapping the call in a task.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories
{
    public class AggregateRepository : BaseRepository, IAggregateRepository
    {
        public AggregateRepository(Lazy<DataDBContext> context) : base(context)
        {
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // Each aggregate row becomes a pair keyed by lAggregateID, with sAggName as the
                // value.
                return Context.GetAggregates(false).Select(x => new KeyValuePair<int, string>(x.lAggregateID, x.sAggName));
            });
        }
    }
}

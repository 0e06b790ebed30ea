/*
 * Lists translations as ID and long name pairs through usp_Translation_ListTranslation on the
 * shared data context, with AsyncHelper wrapping the call in a task.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories
{
    public class TranslationGridRepository : BaseRepository, ITranslationGridRepository
    {
        public TranslationGridRepository(Lazy<DataDBContext> context)
            : base(context)
        {
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // The key is lTranslationID and the value is sLongName; no ToList is called, so
                // the pairs are built when the caller enumerates them.
                return Context.usp_Translation_ListTranslation().Select(x => new KeyValuePair<int, string>(x.lTranslationID, x.sLongName));
            });
        }
    }
}

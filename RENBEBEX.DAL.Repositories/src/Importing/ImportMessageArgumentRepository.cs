/*
 * Reads the arguments of import messages through a single context query. It can filter them by
 * batch, by import-data row or by data id. Each method fills exactly one of the query's three
 * positional filter slots and passes null for the other two, together with the current culture.
 * The result is then mapped to ImportMessageArgument items.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importing;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Importing
{
    public class ImportMessageArgumentRepository : BaseRepository, IImportMessageArgumentRepository
    {
        private readonly IMapper _mapper;

        #region Constructors

        public ImportMessageArgumentRepository(
            System.Lazy<DataDBContext> lazyContext,
            IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Uses the third filter slot. This differs from GetForImportDataAsync, which also takes a
        /// long id but fills the second slot, so swapping the two calls changes the query.
        /// </summary>
        public Task<System.Collections.Generic.IEnumerable<ImportMessageArgument>> GetForDataAsync(long dataId)
        {
            return AsyncHelper.Async(() =>
            {
                var queryResult = Context
                    .GetImportMessageArguments(null, null, dataId, CurrentCultureName);

                return _mapper.Map<System.Collections.Generic.IEnumerable<ImportMessageArgument>>(queryResult);
            });
        }

        /// <summary>
        /// Uses the first filter slot. The batch id is an int, while the other two filters take
        /// long ids.
        /// </summary>
        public Task<System.Collections.Generic.IEnumerable<ImportMessageArgument>> GetForBatchAsync(int batchId)
        {
            return AsyncHelper.Async(() =>
            {
                var queryResult = Context
                    .GetImportMessageArguments(batchId, null, null, CurrentCultureName);

                return _mapper.Map<System.Collections.Generic.IEnumerable<ImportMessageArgument>>(queryResult);
            });
        }

        /// <summary>
        /// Uses the second filter slot.
        /// </summary>
        public Task<System.Collections.Generic.IEnumerable<ImportMessageArgument>> GetForImportDataAsync(long importDataId)
        {
            return AsyncHelper.Async(() =>
            {
                var queryResult = Context
                    .GetImportMessageArguments(null, importDataId, null, CurrentCultureName);

                return _mapper.Map<System.Collections.Generic.IEnumerable<ImportMessageArgument>>(queryResult);
            });
        }

        #endregion
    }
}

/*
 * Manages e-quote records through one repository, adding a recheck step on reads and a fixed
 * update-then-import sequence. Reading a record whose import status is Uploaded triggers a
 * recheck, which attaches the recheck log to a freshly loaded copy. Importing saves the chosen
 * data source before running the import, then reloads the record.
 */
using RENBEBEX.BOL.Domain.Enums.SampleTemplates;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTemplates;

namespace RENBEBEX.BOL.Managers.SampleTemplates
{
    public class EQuoteManager : IEQuoteManager
    {
        private readonly IEQuoteRepository _eQuoteRepository;

        public EQuoteManager(IEQuoteRepository eQuoteRepository)
        {
            _eQuoteRepository = eQuoteRepository;
        }

        public Task<IEnumerable<EQuoteListItem>> GetAllAsync()
        {
            return _eQuoteRepository.GetAllAsync();
        }

        public async Task<EQuote> GetAsync(UserPrincipalities userPrincipalities, int id)
        {
            var eQuote = await _eQuoteRepository.GetAsync(id).ConfigureAwait(false);

            // A record still at Uploaded is replaced by the result of RecheckAsync. In that case
            // the record is loaded twice, and the returned copy carries FinalLog.
            if (eQuote.ImportStatus == EQuoteStatus.Uploaded)
            {
                eQuote = await RecheckAsync(userPrincipalities, id).ConfigureAwait(false);
            }

            return eQuote;
        }

        public Task<int> UpdateAsync(UserPrincipalities userPrincipalities, Domain.SampleTemplates.EQuote eQuote)
        {
            return _eQuoteRepository.UpdateAsync(userPrincipalities, eQuote);
        }

        public Task<int> AddAsync(UserPrincipalities userPrincipalities, int fileId)
        {
            return _eQuoteRepository.AddAsync(userPrincipalities, fileId);
        }

        public async Task<EQuote> RecheckAsync(UserPrincipalities userPrincipalities, int id)
        {
            // The recheck runs before the reload, so the reloaded record reflects it. The log that
            // the recheck returns is set on FinalLog of that fresh copy only.
            var newLog = await _eQuoteRepository.RecheckAsync(userPrincipalities, id).ConfigureAwait(false);

            var eQuote = await _eQuoteRepository.GetAsync(id).ConfigureAwait(false);

            eQuote.FinalLog = newLog;

            return eQuote;
        }

        public async Task<EQuote> ImportAsync(UserPrincipalities userPrincipalities, int id, int dataSourceId)
        {
            var eQuote = await _eQuoteRepository.GetAsync(id).ConfigureAwait(false);
            // The data source id is saved through UpdateAsync before ImportAsync runs, so the
            // import sees it. The record is then loaded again so that callers get the post-import
            // state.
            eQuote.DataSourceId = dataSourceId;
            await _eQuoteRepository.UpdateAsync(userPrincipalities, eQuote).ConfigureAwait(false);
            await _eQuoteRepository.ImportAsync(userPrincipalities, id).ConfigureAwait(false);

            return await _eQuoteRepository.GetAsync(id).ConfigureAwait(false);
        }
    }
}

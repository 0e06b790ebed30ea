/*
 * Reads and writes single batches through a long-running data context. It saves batch fields, runs
 * a visit-data check, fetches a batch, its calculations, outstanding batches and moved-record
 * counts, and commits a batch manually. Each call goes through AsyncHelper.Async to one context
 * method, and AutoMapper turns the results into domain types where they are not plain ints.
 * AddAsync and UpdateAsync share one save path, so SaveBatch is left to choose between insert and
 * update.
 */
namespace RENBEBEX.DAL.Repositories.Batches
{
    #region DLL Imports
    using AutoMapper;
    using RENBEBEX.BOL.Domain.Batches;
    using RENBEBEX.BOL.Domain.Importing;
    using RENBEBEX.BOL.Domain.Users;
    using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
    using RENBEBEX.DAL.Enums;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using RENBEBEX.BOL.Attributes;
    #endregion

    [RegisterInService]
    public class BatchRepository : BaseRepository, IBatchRepository
    {
        private readonly IMapper _mapper;

        /// <summary>
        /// The long-running context is wrapped in a Lazy&lt;DataDBContext&gt; whose factory reads
        /// context.Value, so the base class sees an ordinary DataDBContext and the inner Lazy is
        /// not read until the outer one is.
        /// </summary>
        public BatchRepository(Lazy<DataDBContextLongRunning> context, IMapper mapper)
            : base(new Lazy<DataDBContext>(() => context.Value))
        {
            _mapper = mapper;
        }
        /// <summary>
        /// Checks the visit data of a batch
        /// </summary>
        /// <param name="batchId">Batch id to check</param>
        public async Task CheckVisitDataAsync(int batchId)
        {
            await AsyncHelper.Async(() =>
            {
                Context.usp_Batch_CheckVisitData(batchId);
            });
        }

        /// <summary>
        /// Adding is delegated wholesale to UpdateAsync; both end in the same SaveBatch call with
        /// batch.Id, and its int result is returned as is.
        /// </summary>
        public async Task<int> AddAsync(Batch batch, bool updateProcessed, UserPrincipalities userPrincipalities)
        {
            return await UpdateAsync(batch, updateProcessed, userPrincipalities);
        }

        public async Task<int> UpdateAsync(Batch batch, bool updateProcessed, UserPrincipalities userPrincipalities)
        {
            return await AsyncHelper.Async(() =>
            {
                // The editing user comes from userPrincipalities when that is non-null; otherwise
                // batch.UpdateUserId.Value is cast to UpdateUserId, so a save without
                // principalities needs that value set. AllFail is sent as true only when it equals
                // 1, ImportStatus as a nullable int, and a null
                // NumberOfRecordsPlacedInImportProcessor as 0.
                return Context.SaveBatch(batch.Id
                    , userPrincipalities?.GetUpdateDesktopUserId() ?? (UpdateUserId)batch.UpdateUserId.Value
                    , batch.Name
                    , batch.DateAdded
                    , batch.NumberOfRecordsOriginallyInBatch
                    , batch.NumberOfRecordsDiscarded
                    , batch.HasBeenChecked
                    , batch.DateChecked
                    , batch.CheckedBy
                    , batch.DateRecordsStart
                    , batch.DateRecordsEnd
                    , (int?)batch.ImportStatus
                    , batch.AllFail == 1
                    , batch.AutoImportId
                    , batch.DateLastProcess
                    , batch.NumberOfRecordsManuallyCommitted
                    , batch.NumberOfRecordsManuallyRejected
                    , batch.EmbeddedFileId
                    , updateProcessed
                    , batch.OriginalDataFileId
                    , batch.Folder
                    , batch.NumberOfRecordsPlacedInImportProcessor ?? 0
                    );

            });
        }

        /// <summary>
        /// Outstanding batches come back as int/string pairs, built by whatever AutoMapper map is
        /// configured for the GetOutstandingBatches result.
        /// </summary>
        public async Task<IEnumerable<KeyValuePair<int, string>>> GetOutstandingAsync()
        {
            return await AsyncHelper.Async(() =>
            {
                var result = Context.GetOutstandingBatches();
                return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(result);
            });
        }

        /// <summary>
        /// Single batch by id, mapped to the Batch domain type.
        /// </summary>
        public async Task<Batch> GetAsync(int id)
        {
            return await AsyncHelper.Async(() =>
            {
                var result = Context.GetBatch(id);
                return _mapper.Map<Batch>(result);
            });
        }

        public async Task<IEnumerable<BatchCalculation>> GetCalculationsAsync(int batchId)
        {
            return await AsyncHelper.Async(() =>
            {
                var result = Context.GetCalculationsForBatch(batchId);
                return _mapper.Map<IEnumerable<BatchCalculation>>(result);
            });
        }

        /// <summary>
        /// The context's count is returned directly, with no mapping.
        /// </summary>
        public async Task<int> GetRecordsMovedToNewBatchAsync(int batchId)
        {
            return await AsyncHelper.Async(() =>
            {
                return Context.GetRecordsMovedToNewBatch(batchId);
            });
        }

        /// <summary>
        /// userPrincipalities is dereferenced without the null fallback used by UpdateAsync, so
        /// callers must supply it here. commitDuplicates is the only flag the caller chooses; the
        /// other two flags are fixed at false.
        /// </summary>
        public async Task<CommitDetails> ManualCommitAsync(int batchId, UserPrincipalities userPrincipalities, bool commitDuplicates)
        {
            return await AsyncHelper.Async(() =>
            {
                var result = Context.CommitBatch(batchId, false, userPrincipalities.GetUpdateDesktopUserId(), false, commitDuplicates);
                return _mapper.Map<CommitDetails>(result);
            });
        }
    }
}

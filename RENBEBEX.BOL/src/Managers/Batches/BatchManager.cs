/*
 * Reads and changes import batches by combining the batch repository with the data, document and
 * object log repositories. Reads fill in what the batch row alone lacks: linked documents and the
 * count of records moved to a new batch. Changes are saved first and then recorded in the object
 * log under the batch's id. GetBatchStatus is the one synchronous path; it reads through a
 * separate batch repository into a flat status record.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

using RENBEBEX.BOL.ClientData.Importers;
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Batches;
using RENBEBEX.BOL.Interfaces.Managers.Documents;
using RENBEBEX.BOL.Interfaces.Repositories.Data.BatchImporters;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;

using Batch = RENBEBEX.BOL.Domain.Batches.Batch;

namespace RENBEBEX.BOL.Managers.Batches
{
    public class BatchManager : IBatchManager
    {
        private readonly IImportProcessorBatchRepository _oldBatchRepository;
        private readonly IBatchRepository _batchRepository;
        private readonly IDataRepository _dataRepository;
        private readonly IDocumentManager _documentManager;
        private readonly IObjectLogRepository _objectLogRepository;

        public BatchManager(IImportProcessorBatchRepository oldBatchRepository, IBatchRepository batchRepository, IDataRepository dataRepository, IDocumentManager documentManager, IObjectLogRepository objectLogRepository)
        {
            _oldBatchRepository = oldBatchRepository;
            _batchRepository = batchRepository;
            _dataRepository = dataRepository;
            _documentManager = documentManager;
            _objectLogRepository = objectLogRepository;
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetOutstandingAsync()
        {
            return _batchRepository.GetOutstandingAsync();
        }

        /// <summary>
        /// The deleted count is added to both the discarded and the manually rejected totals. For
        /// example, deleting 10 rows from a batch with 3 discarded and 0 rejected leaves 13 and 10.
        /// The method returns the deleted count.
        /// </summary>
        public async Task<int> RemoveCommittedAsync(int batchId, UserPrincipalities userPrincipalities)
        {
            var deletedRows = await _dataRepository.DeleteInBatchAsync(batchId, userPrincipalities).ConfigureAwait(false);

            var batch = await _batchRepository.GetAsync(batchId).ConfigureAwait(false);

            batch.NumberOfRecordsDiscarded += deletedRows;
            batch.NumberOfRecordsManuallyRejected += deletedRows;


            // The status becomes Removed only when nothing is left to resolve; otherwise only the
            // counters change.
            if (batch.NumberOfRecordsToBeResolved == 0)
            {
                batch.ImportStatus = Domain.Enums.Importing.ImportStatus.Removed;
            }

            // Passes false as the repository's second argument, as the check update does, while
            // AddAsync and the whole-batch UpdateAsync pass true.
            await _batchRepository.UpdateAsync(batch, false, userPrincipalities).ConfigureAwait(false);

            return deletedRows;
        }

        public ImportBatch GetBatchStatus(int batchId)
        {
            ImportBatch oldBatchStatus = null;

            // Ids 0 and -1 return a placeholder whose statusid repeats the id and whose status is
            // empty, without calling the repository.
            if (batchId == 0 || batchId == -1)
            {
                oldBatchStatus = new ImportBatch()
                {
                    statusid = batchId,
                    status = ""
                };
            }
            else
            {
                var insightBatch = _oldBatchRepository.GetBatch(batchId);

                // An unknown id leaves the result null. A missing id falls back to 0 and a missing
                // date to the current local time. Status is the status id as invariant text, so
                // status id 7 gives status "7" and statusid 7.
                if (insightBatch != null)
                {
                    oldBatchStatus = new ImportBatch()
                    {
                        id = insightBatch.lBatchID ?? 0,
                        filename = insightBatch.sFileName,
                        dtDate = insightBatch.dtAdded ?? DateTime.Now,
                        status = (insightBatch.lImportStatusID == null ? string.Empty : insightBatch.lImportStatusID?.ToString(CultureInfo.InvariantCulture)),
                        statusid = insightBatch.lImportStatusID == null ? (long?)null : Convert.ToInt64(insightBatch.lImportStatusID),
                        importorigin = "",
                        EmbeddedFileId = 0,
                        FileLinked = 0,
                    };
                }
            }


            return oldBatchStatus;
        }

        public async Task<Batch> GetAsync(int batchId)
        {
            var batch = await _batchRepository.GetAsync(batchId).ConfigureAwait(false);

            // A missing batch is returned as null. Otherwise the linked documents are appended to
            // its Documents list, and the moved-record count comes from a separate query.
            if (batch != null)
            {
                batch.Documents.AddRange(await _documentManager.GetByIdAndTypeAsync(batchId, ObjectType.Batch).ConfigureAwait(false));
                batch.NumberOfRecordsMovedToNewBatch = await _batchRepository.GetRecordsMovedToNewBatchAsync(batchId).ConfigureAwait(false);
            }

            return batch;
        }

        public async Task<IEnumerable<BatchCalculation>> GetCalculationsAsync(int batchId)
        {
            return await _batchRepository.GetCalculationsAsync(batchId).ConfigureAwait(false);
        }

        /// <summary>
        /// The batch must exist, because its fields are set without a null check. The check fields
        /// are overwritten, including with nulls, then the batch is saved, the document ids are
        /// associated with it, and a Changed entry is logged.
        /// </summary>
        public async Task UpdateAsync(int batchId, bool hasBeenChecked, string checkedBy, DateTime? dateChecked, IEnumerable<int> documentIds, UserPrincipalities userPrincipalities)
        {
            var batch = await _batchRepository.GetAsync(batchId).ConfigureAwait(false);

            batch.HasBeenChecked = hasBeenChecked;
            batch.CheckedBy = checkedBy;
            batch.DateChecked = dateChecked;

            await _batchRepository.UpdateAsync(batch, false, userPrincipalities).ConfigureAwait(false);
            await _documentManager.UpdateAssociatedDocumentsAsync(documentIds, batch.Id, ObjectType.Batch).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Batch, batchId, Domain.Enums.Objects.LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
        }

        public async Task<int> AddAsync(UserPrincipalities userPrincipalities, Batch batch)
        {
            // The log entry uses the id the repository assigns, so it can only be written after
            // the insert.
            var batchId = await _batchRepository.AddAsync(batch,true, userPrincipalities: userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Batch, batchId, Domain.Enums.Objects.LogEntryType.CreatedManually, userPrincipalities).ConfigureAwait(false);
            return batchId;
        }

        public async Task<int> UpdateAsync(UserPrincipalities userPrincipalities, Batch batch)
        {
            // Logs a Changed entry under the id the repository update returns, and passes that
            // same id back.
            var batchId = await _batchRepository.UpdateAsync(batch, true, userPrincipalities).ConfigureAwait(false);
            await _objectLogRepository.AddAsync(ObjectType.Batch, batchId, Domain.Enums.Objects.LogEntryType.Changed, userPrincipalities).ConfigureAwait(false);
            return batchId;
        }
    }
}

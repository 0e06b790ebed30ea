/*
 * Manages imported rows awaiting commit within a batch: deleting, paging and reading them,
 * rechecking, and accepting them into the batch. Most methods pass straight through to the import
 * data, batch, threshold or web upload repositories. The two that change a batch, DeleteAllAsync
 * and AcceptAsync, read the batch, add the repository-reported row counts to its nullable totals,
 * set its import status and write it back; AcceptAsync then runs threshold and visit checks on the
 * committed batch.
 */
using RENBEBEX.BOL.Domain.Batches;
using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Importing;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Batches;
using RENBEBEX.BOL.Interfaces.Repositories.Data.FileUploader;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importing;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Thresholds;

namespace RENBEBEX.BOL.Managers.Importing;

public class ImportDataManager : IImportDataManager
{
    private readonly IImportDataRepository _importDataRepository;
    private readonly IBatchRepository _batchRepository;
    private readonly IThresholdRepository _thresholdRepository;
    private readonly IWebFileUploadRepository _webFileUploadRepository;

    public ImportDataManager(IImportDataRepository importDataRepository, IBatchRepository batchRepository, IThresholdRepository thresholdRepository,
        IWebFileUploadRepository webFileUploadRepository)
    {
        _importDataRepository = importDataRepository;
        _batchRepository = batchRepository;
        _thresholdRepository = thresholdRepository;
        _webFileUploadRepository = webFileUploadRepository;
    }

    /// <summary>
    /// Ids are deleted one at a time in order; if one call throws, the remaining ids are not
    /// attempted, while calls for earlier ids have already completed.
    /// </summary>
    public async Task DeleteAsync(IEnumerable<long> importDataIds, UserPrincipalities userPrincipalities)
    {
        foreach (long id in importDataIds)
        {
            await _importDataRepository.DeleteAsync(id, userPrincipalities).ConfigureAwait(false);
        }
    }

    public async Task DeleteAllAsync(int batchId, UserPrincipalities userPrincipalities)
    {
        int deletedRows = await _importDataRepository.DeleteAllAsync(batchId).ConfigureAwait(false);

        Batch updateBatch = await _batchRepository.GetAsync(batchId).ConfigureAwait(false);

        // Null counts are treated as zero and every deleted row counts both as discarded and as
        // manually rejected; e.g. 3 discarded before plus 7 deleted gives 10 discarded.
        updateBatch.NumberOfRecordsDiscarded = (updateBatch.NumberOfRecordsDiscarded ?? 0) + deletedRows;
        updateBatch.NumberOfRecordsManuallyRejected = (updateBatch.NumberOfRecordsManuallyRejected ?? 0) + deletedRows;

        // The status depends only on whether any rows were already imported into the batch: none
        // gives Removed, otherwise PartialCommitted.
        if ((updateBatch.NumberOfRecordsImported ?? 0) == 0)
        {
            updateBatch.ImportStatus = Domain.Enums.Importing.ImportStatus.Removed;
        }
        else
        {
            updateBatch.ImportStatus = Domain.Enums.Importing.ImportStatus.PartialCommitted;
        }

        await _batchRepository.UpdateAsync(updateBatch, false, userPrincipalities).ConfigureAwait(false);
    }

    public Task DeleteUploadAsync(int webUploadId)
    {
        return _webFileUploadRepository.DeleteAsync(webUploadId);
    }

    public Task<int> GetTotalRowsAsync(int batchId)
    {
        return _importDataRepository.GetTotalRowsAsync(batchId);
    }

    public Task<IEnumerable<FilteredImportData>> GetAsync(int batchId, int firstRow, int lastRow)
    {
        return _importDataRepository.GetAsync(batchId, firstRow, lastRow);
    }

    public Task<IEnumerable<LogEntry>> GetLogAsync(DateTime fromDate, DateTime toDate,
        int? importerId, Domain.Enums.Importing.ImportStatusGroup statusGroup)
    {
        return _importDataRepository.GetLogAsync(fromDate, toDate, importerId, statusGroup);
    }

    public async Task<ImportData> GetAsync(long importDataId)
    {
        return await _importDataRepository.GetAsync(importDataId).ConfigureAwait(false);
    }

    public Task RecheckAsync(UserPrincipalities userPrincipalities, int batchId)
    {
        return _importDataRepository.RecheckAsync(userPrincipalities, batchId);
    }

    public async Task<AcceptDetails> AcceptAsync(int batchId, bool? commitDuplicateAnswer, UserPrincipalities userPrincipalities)
    {
        // When the batch has duplicates and no answer is given, only the data status is returned
        // with AskUser set and nothing is committed; a later call carrying the answer performs the
        // commit. Without duplicates the answer is ignored and commitDuplicates stays false.
        AcceptDetails? result = null;

        DataStatus dataStatus = await _importDataRepository.GetDataStatusAsync(batchId).ConfigureAwait(false);

        var commitDuplicates = false;
        if (dataStatus.Duplicates > 0)
        {
            if (commitDuplicateAnswer != null)
            {
                commitDuplicates = (bool)commitDuplicateAnswer;
            }
            else
            {
                result = new AcceptDetails()
                {
                    DataStatus = dataStatus,
                    AskUser = true,
                };
            }
        }

        if (result == null)
        {
            // The batch is read before the commit so the commit's transferred and discarded counts
            // can be added to the totals it held before.
            var batch = await _batchRepository.GetAsync(batchId).ConfigureAwait(false);

            var commitDetails = await _batchRepository.ManualCommitAsync(batchId, userPrincipalities, commitDuplicates).ConfigureAwait(false);

            result = new AcceptDetails()
            {
                DataStatus = dataStatus,
                CommitDetails = commitDetails,
            };

            // E.g. 10 imported before with 5 transferred, 2 discarded and 0 remaining gives 15
            // imported, 5 added to manually committed, 2 added to discarded and to rejected, and
            // status SuccessManual; with rows remaining, or none transferred, the status is left
            // as it was.
            batch.NumberOfRecordsImported = (batch.NumberOfRecordsImported ?? 0) + commitDetails.TransferredRowCount;
            batch.NumberOfRecordsManuallyCommitted = (batch.NumberOfRecordsManuallyCommitted ?? 0) + commitDetails.TransferredRowCount;
            batch.NumberOfRecordsDiscarded = (batch.NumberOfRecordsDiscarded ?? 0) + commitDetails.DiscardedRowCount;
            batch.NumberOfRecordsManuallyRejected = (batch.NumberOfRecordsManuallyRejected ?? 0) + commitDetails.DiscardedRowCount;
            if (commitDetails.RemainingRowCount == 0 && commitDetails.TransferredRowCount > 0)
            {
                batch.ImportStatus = Domain.Enums.Importing.ImportStatus.SuccessManual;
            }

            // this will update the log and interchange summary depending on the batch data
            await _batchRepository.UpdateAsync(batch, true, userPrincipalities).ConfigureAwait(false);

            // The threshold breach check and then the visit data check run only after the updated
            // batch has been saved.
            await _thresholdRepository.CheckBatchForBreachesAsync(batchId).ConfigureAwait(false);

            await _batchRepository.CheckVisitDataAsync(batchId).ConfigureAwait(false);
        }

        return result;
    }

    public Task<IEnumerable<DuplicateImportDatum>> GetDuplicatesAsync(long importDataId)
    {
        return _importDataRepository.GetDuplicatesAsync(importDataId);
    }

}

using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.BOL.Domain.Users;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Importing
{
    /// <summary>
    /// Staged import rows for a batch, with paging, duplicate resolution, and the acceptance that
    /// turns them into committed data.
    /// </summary>
    public interface IImportDataManager
    {
        /// <summary>
        /// Commits all imported data where duplicates aren't found unless commitDuplicateAnswer isn't null
        /// </summary>
        /// <param name="batchId">Id of auto importer for delete after</param>
        /// <param name="commitDuplicateAnswer">[optional] Commit Duplicate Answer</param>
        /// <param name="userPrincipalities"></param>
        /// <returns>AcceptDetails, Exception if Id not on DB, Exception if user doesn't have required bol command, or if supplied CommitDuplicateAnswer isn't null when no answer is required</returns>
        Task<AcceptDetails> AcceptAsync(int batchId, bool? commitDuplicateAnswer, UserPrincipalities userPrincipalities);
        /// <summary>
        /// Removes only the listed rows; DeleteAllAsync clears the whole batch.
        /// </summary>
        Task DeleteAsync(IEnumerable<long> importDataIds, UserPrincipalities userPrincipalities);
        Task DeleteAllAsync(int batchId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Cancels an interface manual upload, it deletes the data stored in all tables - web upload, import data and all dependents
        /// </summary>
        /// <param name="webUploadId"></param>
        Task DeleteUploadAsync(int webUploadId);
        /// <summary>
        /// Gets total rows in <see cref="ImportData"/> for given batchId
        /// </summary>
        /// <param name="batchId"></param>
        Task<int> GetTotalRowsAsync(int batchId);

        /// <summary>
        /// Gets import data
        /// </summary>
        /// <param name="batchId"></param>
        /// <param name="firstRow">start index, 0-based, max 10000 records</param>
        /// <param name="lastRow">end index, 0-based, exc:(count should be 10,000 max)</param>
        /// <returns></returns>
        Task<IEnumerable<FilteredImportData>> GetAsync(int batchId, int firstRow, int lastRow);

        /// <summary>
        /// Get log of all auto-import files within a date range,
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <returns></returns>
        /// <exception cref="Exception">WebFile.ObjectData deserialisation error - if not caught by TryGetFileDetails as an extra precaution, since it will have been checked and asserted by the event handler when creating the web file</exception>
        Task<IEnumerable<LogEntry>> GetLogAsync(DateTime fromDate, DateTime toDate, int? importerId, BOL.Domain.Enums.Importing.ImportStatusGroup statusGroup);

        /// <summary>
        /// Get an Import Datum by Id
        /// </summary>
        /// <param name="importDataId"></param>
        /// <returns></returns>
        Task<ImportData> GetAsync(long importDataId);

        /// <summary>
        /// Recheck data for next resolution step or acceptance
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <param name="batchId"></param>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        Task RecheckAsync(UserPrincipalities userPrincipalities, int batchId);

        /// <summary>
        /// Gets existing data that's determined to duplicate the given import data row
        /// </summary>
        /// <param name="importDataId"></param>
        /// <returns></returns>
        Task<IEnumerable<DuplicateImportDatum>> GetDuplicatesAsync(long importDataId);
    }
}

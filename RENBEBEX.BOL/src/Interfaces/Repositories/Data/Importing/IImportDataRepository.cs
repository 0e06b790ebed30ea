using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Domain.Importing;
using ImportData=RENBEBEX.BOL.Domain.Importing.ImportData;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Importing
{
    /// <summary>
    /// Persists and reads rows of imported lab data, grouped by an int batch id and addressed
    /// singly by a long import data id.
    /// </summary>
    public interface IImportDataRepository
    {
        /// <summary>
        /// Takes the caller's principalities so the removal can be attributed to a user.
        /// </summary>
        Task DeleteAsync(long importDataId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Returns an int count from removing every row in the batch.
        /// </summary>
        Task<int> DeleteAllAsync(int batchId);

        Task<int> GetTotalRowsAsync(int batchId);

        /// <summary>
        /// Returns one page of a batch, bounded by the first and last row numbers passed in.
        /// </summary>
        Task<IEnumerable<FilteredImportData>> GetAsync(int batchId, int firstRow, int lastRow);

		Task<ImportData> GetAsync(long importDataId);

        /// <summary>
        /// Retrieves log entries for a period, optionally for a specific user and filtered by status
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="importerId"></param>
        /// <param name="statusGroup"></param>
        /// <returns></returns>
        Task<IEnumerable<LogEntry>> GetLogAsync(DateTime fromDate, DateTime toDate, int? importerId, ImportStatusGroup statusGroup);

        /// <summary>
        /// The flag tells the store whether the value itself changed, apart from other fields on
        /// the row.
        /// </summary>
        Task UpdateAsync(UserPrincipalities userPrincipalities, ImportData importData, bool valueWasUpdated);

        /// <summary>
        /// Runs the checks again over a whole batch on behalf of the given user.
        /// </summary>
        Task RecheckAsync(UserPrincipalities userPrincipalities, int batchId);

        /// <summary>
        /// Gets counts of various statuses within the batch
        /// </summary>
        /// <param name="batchId"></param>
        /// <returns></returns>
        Task<DataStatus> GetDataStatusAsync(int batchId);

        /// <summary>
        /// Gets any duplicated data which could be enforced by a unique key or constraint on the underlying table
        /// </summary>
        /// <param name="importDataId"></param>
        /// <returns></returns>
        Task<IEnumerable<DuplicateImportDatum>> GetDuplicatesAsync(long importDataId);
    }
}

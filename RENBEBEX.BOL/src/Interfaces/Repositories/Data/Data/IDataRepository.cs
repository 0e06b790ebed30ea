/*
 * Declares reads and writes for individual data points and their threshold breaches. Breach
 * queries come in parallel families over the same date window, narrowed by importance list, by
 * selection, by obligation, or by selection plus importance. Each family has a row-level form, an
 * aggregated form and, for some, a paged form keyed by threshold and date of data. Data points use
 * long ids, while selections, variables, sample points and thresholds use int ids. Writes take the
 * acting user's UserPrincipalities.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Data
{
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using RENBEBEX.BOL.ClientData.Data;
	using RENBEBEX.BOL.Domain;
	using RENBEBEX.BOL.Domain.Data;
	using RENBEBEX.BOL.Domain.Enums.Thresholds;
	using RENBEBEX.BOL.Domain.Objects;
	using RENBEBEX.BOL.Domain.Thresholds;
	using RENBEBEX.BOL.Domain.Users;
	using RENBEBEX.BOL.Domain.Variables;
	using RENBEBEX.DAL.Entities.Datums;

    public interface IDataRepository
    {
        /// <summary>
        /// Returns rows between fromDate and toDate limited to the given importance levels;
        /// GetBreachedDataFilteredAsync takes the same inputs plus a selection id.
        /// </summary>
        Task<IEnumerable<BreachedData>> GetBreachedDataAsync(DateTime fromDate, DateTime toDate, IEnumerable<BreachImportance> importances);

        /// <summary>
        /// The aggregated overloads differ in scope: this one filters by importance across all
        /// data, the next filters by selection only, with no importance list.
        /// </summary>
        Task<IEnumerable<BreachedDataAggregate>> GetAggregatedBreachedDataAsync(DateTime fromDate, DateTime toDate, IEnumerable<BreachImportance> importances);

        Task<IEnumerable<BreachedDataAggregate>> GetAggregatedBreachedDataAsync(int selectionId, DateTime fromDate, DateTime toDate);

        Task<BreachDetails> GetBreachDetailsAsync(long dataId);

        /// <summary>
        /// Synchronous and returns a read-only list, unlike most members here, which are async.
        /// </summary>
        IReadOnlyList<DataWithCoordinate> GetDataWithCoordinates(int selectionId);

        /// <summary>
        /// Looks up by data point id, while GetDataHistoryPointAsync looks up by a history entry
        /// id; both return a DatumHistory.
        /// </summary>
        Task<DatumHistory> GetDataAsync(long dataPointId);

        Task<DatumHistory> GetDataHistoryPointAsync(long dataHistoryPointId);

        Task DeleteAsync(long dataPointId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Works on every point of a batch id rather than a single point, and returns an int.
        /// </summary>
        Task<int> DeleteInBatchAsync(int batchId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// The two flags tell the save whether the value changed or only the comment did; the
        /// overload below adds a culture code. Both return a long, the same type as the data point
        /// ids.
        /// </summary>
        Task<long> SaveDataAsync(Datum dataEntry, bool valueWasUpdated, bool onlyCommentWasUpdated, UserPrincipalities userPrincipalities);

        Task<long> SaveDataAsync(Datum dataEntry, string cultureCode, bool valueWasUpdated, bool onlyCommentWasUpdated, UserPrincipalities userPrincipalities);

        Task RestoreAsync(UserPrincipalities userPrincipalities, long dataPointId);

        Task<IEnumerable<BreachedData>> GetBreachedDataAsync(int selectionId, DateTime fromDate, DateTime toDate);

        /// <summary>
        /// Paged forms take a page number, a page size and a sort string and return a PagedResult
        /// of BreachDetails; the selection-and-importance form takes page as a long, the others as
        /// an int.
        /// </summary>
        Task<PagedResult<BreachDetails>> GetBreachedDataPagedDataAsync(int thresholdId, DateTime dateOfData, int page, int size, string sort);

        Task<PagedResult<BreachDetails>> GetSelectionBreachedDataPagedDataAsync(int selectionId, int thresholdId, DateTime dateOfData, int page, int size, string sort);

        /// <summary>
        /// Takes a variable and sample point pair, a limitCount and a visitDate as the reference
        /// point.
        /// </summary>
        Task<IEnumerable<tblData>> GetPreviousDataForVariableAndSamplePointAsync(int variableId, int samplePointId, int limitCount, DateTime visitDate);

        Task<IEnumerable<ThresholdLimit>> GetThresholdLimitsAsync(long dataPointId);

        Task<IEnumerable<BreachedDataAggregate>> GetAggregatedBreachedDataFilteredAsync(int selectionId, DateTime fromDate, DateTime toDate, IEnumerable<BreachImportance> importances);
        Task<IEnumerable<BreachedData>> GetBreachedDataFilteredAsync(int selectionId, DateTime fromDate, DateTime toDate, IEnumerable<BreachImportance> importances);

        Task<PagedResult<BreachDetails>> GetSelectionBreachedDataFilteredPagedAsync(int selectionId, int thresholdId, DateTime dateOfData, long page, int size, string sort, IEnumerable<BreachImportance> importances);

        /// <summary>
        /// Rules are keyed by sample point, variable and sample date together, so the same variable
        /// can return different rules on different dates or points.
        /// </summary>
        Task<VariableValidationRules> GetVariableValidationRulesAsync(int samplePointId, int variableId, DateTime sampleDate);

        /// <summary>
        /// Takes the point's own id together with every identifying field: variable, sample point,
        /// source, start and end dates, sample type, X, Y and Z location, sample reference and lab
        /// reference. It returns a long.
        /// </summary>
        Task<long> GetDuplicateDataPointAsync(long id, int variableId, int samplePointId, int sourceId, DateTime startDate, DateTime endDate, int sampleTypeId, double locationX, double locationY, double locationZ, int sampleRefId, int labRefId);

        /// <summary>
        /// Returns a list of DuplicateDatum for one point, unlike GetDuplicateDataPointAsync, which
        /// returns a single long.
        /// </summary>
        Task<IEnumerable<DuplicateDatum>> GetDuplicatesAsync(long dataPointId);

        Task<IEnumerable<BreachedData>> GetBreachedDataForObligationAsync(int obligationId, DateTime fromDate, DateTime toDate, IEnumerable<BreachImportance> importances);

        Task<IEnumerable<BreachedDataAggregate>> GetAggregatedBreachedDataForObligationAsync(int obligationId, DateTime fromDate, DateTime toDate, IEnumerable<BreachImportance> importances);

        Task<PagedResult<BreachDetails>> GetBreachedDataFilteredPagedAsync(int thresholdId, DateTime dateOfData, int page, int size, string sort, IEnumerable<BreachImportance> importances);

        /// <summary>
        /// Applies a whole BulkEdit under the user's principalities and reports the outcome as a
        /// bool instead of returning ids.
        /// </summary>
        Task<bool> SaveBulkEditsAsync(UserPrincipalities userPrincipalities, BulkEdit edits);
    }
}

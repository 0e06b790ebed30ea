/*
 * Wraps import-data operations on a lazily created data context in tasks, and maps the raw query
 * results into domain types. Each public method makes one context call inside AsyncHelper.Async.
 * Read methods hand the result to AutoMapper before returning it. Calls that change or recheck
 * rows also pass the desktop user id taken from the caller's principalities. Several calls pass
 * CurrentCultureName so that the context can return culture-specific text. The only state kept
 * here is the injected mapper; the context comes from the base repository.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Importing;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Importing
{
    public class ImportDataRepository : BaseRepository, IImportDataRepository
    {
        /// <summary>
        /// Converts context query results into the domain types returned by the read methods. The
        /// write methods never use it.
        /// </summary>
        private readonly IMapper _mapper;

        #region Constructors

        public ImportDataRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) 
            : base(lazyContext)
        {
            _mapper = mapper;
        }

        #endregion

        #region IImportDataRepository implementation

        /// <summary>
        /// The deletion is attributed to the desktop user id taken from the principalities. The
        /// task completes with no result, so nothing is reported back to the caller.
        /// </summary>
        public Task DeleteAsync(long importDataId, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                Context.DeleteImportData(importDataId, userPrincipalities.GetUpdateDesktopUserId());
            });
        }

        /// <summary>
        /// Passes on, unchanged, the integer that the context call returns for the batch.
        /// </summary>
        public Task<int> DeleteAllAsync(int batchId)
        {
            return AsyncHelper.Async(() => Context
                .DeleteAllImportData(batchId));
        }

        /// <summary>
        /// Only the batch id is sent, so no culture or paging affects the count.
        /// </summary>
        public Task<int> GetTotalRowsAsync(int batchId)
        {
            return AsyncHelper.Async(() => Context
                .GetImportDataCount(batchId));
        }

        /// <summary>
        /// firstRow and lastRow go to the context as given, with no range check here. How the
        /// window is bounded is decided inside GetImportData.
        /// </summary>
        public Task<System.Collections.Generic.IEnumerable<FilteredImportData>> GetAsync(int batchId, int firstRow, int lastRow)
        {
            return AsyncHelper.Async(() =>
            {
                var queryResult = Context
                    .GetImportData(batchId, firstRow, lastRow, CurrentCultureName);

                return _mapper.Map<System.Collections.Generic.IEnumerable<FilteredImportData>>(queryResult);
            });
        }

        /// <summary>
        /// The status group enum is sent as its underlying int value. A null importerId is passed
        /// through as null rather than being replaced.
        /// </summary>
        public Task<System.Collections.Generic.IEnumerable<LogEntry>> GetLogAsync(System.DateTime fromDate, System.DateTime toDate, int? importerId, ImportStatusGroup statusGroup)
        {
            return AsyncHelper.Async(() =>
            {

                var queryResult = Context
                    .GetBatchLogs(fromDate, toDate, importerId, (int)statusGroup);

                return _mapper.Map<System.Collections.Generic.IEnumerable<LogEntry>>(queryResult);
            });
        }

        /// <summary>
        /// Single-row overload of GetAsync. It is keyed by a long row id and uses the current
        /// culture.
        /// </summary>
        public Task<ImportData> GetAsync(long importDataId)
        {
            return AsyncHelper.Async(() =>
            {
                var queryResult = Context
                    .GetImportData(importDataId, CurrentCultureName);

                return _mapper.Map<ImportData>(queryResult);
            });
        }

        /// <summary>
        /// Sends every field of the row, plus valueWasUpdated, in one context call. The argument
        /// order must match UpdateImportData's parameter list exactly, so adding a field means
        /// adding it at the same position in both.
        /// </summary>
        public Task UpdateAsync(UserPrincipalities userPrincipalities, ImportData importData, bool valueWasUpdated)
        {
            return AsyncHelper.Async(() =>
            {
                // User-defined values are sent as five separate arguments, one for each key from 1
                // to 5. Entries with any other key are not sent. When a key occurs more than once,
                // the first match is used.
                Context.UpdateImportData(
                    importData.Id,
                    importData.BatchId,
                    importData.OriginalVariable,
                    importData.VariableId,
                    importData.OriginalSite,
                    importData.SiteId,
                    importData.OriginalSamplePoint,
                    importData.SamplePointId,
                    importData.OriginalUnit,
                    importData.UnitId,
                    importData.OriginalDataSource,
                    importData.DataSourceId,
                    importData.OriginalDate,
                    importData.OriginalTime,
                    importData.Date,
                    importData.Value,
                    importData.Tag,
                    importData.Comment,
                    importData.OriginalSampleType,
                    importData.SampleTypeId,
                    importData.OriginalEndDate,
                    importData.OriginalEndTime,
                    importData.EndDate,
                    importData.OriginalLocationX,
                    importData.LocationX,
                    importData.OriginalLocationY,
                    importData.LocationY,
                    importData.OriginalLocationZ,
                    importData.LocationZ,
                    importData.SampleReference,
                    importData.LabReference,
                    importData.HasBeenAutoValidated,
                    importData.OriginalAnalysedOn,
                    importData.AnalysedOn,
                    importData.OriginalDetectionLimit,
                    importData.DetectionLimit,
                    importData.TestMethod,
                    importData.OriginalUncertainty,
                    importData.Uncertainty,
                    importData.DataQualifier,
                    importData.UserDefinedValues.FirstOrDefault(x => x.Key == 1).Value,
                    importData.UserDefinedValues.FirstOrDefault(x => x.Key == 2).Value,
                    importData.UserDefinedValues.FirstOrDefault(x => x.Key == 3).Value,
                    importData.UserDefinedValues.FirstOrDefault(x => x.Key == 4).Value,
                    importData.UserDefinedValues.FirstOrDefault(x => x.Key == 5).Value,
                    importData.IsDuplicate,
                    importData.Hyperlink,
                    userPrincipalities.GetUpdateDesktopUserId(),
                    CurrentCultureName,
                    valueWasUpdated);
            });
        }

        /// <summary>
        /// Works on a whole batch rather than a single row, and records who asked for the recheck.
        /// </summary>
        public Task RecheckAsync(UserPrincipalities userPrincipalities, int batchId)
        {
            return AsyncHelper.Async(() =>
            {
                Context.RecheckImportData(userPrincipalities.GetUpdateDesktopUserId(), batchId);
            });
        }

        /// <summary>
        /// Only the batch id is sent, with no culture.
        /// </summary>
        public Task<DataStatus> GetDataStatusAsync(int batchId)
        {
            return AsyncHelper.Async(() =>
            {
                var queryResult = Context.CheckDataStatus(batchId);

                return _mapper.Map<DataStatus>(queryResult);
            });
        }

        /// <summary>
        /// Fetches the entries linked to one import row and maps them to DuplicateImportDatum
        /// items.
        /// </summary>
        public Task<System.Collections.Generic.IEnumerable<DuplicateImportDatum>> GetDuplicatesAsync(long importDataId)
        {
            return AsyncHelper.Async(() =>
            {
                var queryResult = Context
                    .GetImportDataDuplicates(importDataId, CurrentCultureName);

                return _mapper.Map<System.Collections.Generic.IEnumerable<DuplicateImportDatum>>(queryResult);
            });
        }

        #endregion
    }
}

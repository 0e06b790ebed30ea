/*
 * Reads and writes data points and their threshold breaches through the database context inherited
 * from BaseRepository. Most methods wrap one synchronous context call, usually a stored procedure,
 * in AsyncHelper.Async, pass CurrentCultureName so that text comes back in the caller's culture,
 * and map the rows onto domain types with AutoMapper. Breach queries come in variants by calendar
 * range, selection or obligation, with or without an importance filter. The paged variants build
 * BreachDetails by hand and read the total row count from the returned rows. Writes (save, delete,
 * restore, bulk edit) pass the desktop user id taken from UserPrincipalities.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData.Data;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Domain.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Data;
using RENBEBEX.DAL.Entities.Datums;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Thresholds;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Data;

/// <summary>
/// Repository for single data points and breach listings; GetDataWithCoordinates and
/// GetPreviousDataForVariableAndSamplePointAsync are the only members that do not go through
/// AsyncHelper.Async.
/// </summary>
public class DataRepository : BaseRepository, IDataRepository
{
    /// <summary>
    /// Turns the context's result rows into domain types; used by every method except the
    /// hand-built projections and the save, delete and duplicate calls.
    /// </summary>
    private readonly IMapper _mapper;
    /// <summary>
    /// The context arrives wrapped in Lazy and is handed to the base class as is, so this
    /// constructor never reads its Value.
    /// </summary>
    public DataRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task<IEnumerable<BreachedData>> GetBreachedDataAsync(DateTime fromDate, DateTime toDate, IEnumerable<BreachImportance> importances)
    {
        return AsyncHelper.Async(() => {
            // Importance enum values are cast to their underlying ints because the context method
            // takes an int array.
            var result = Context.GetBreachesForCalendar(fromDate, toDate, CurrentCultureName, importances.Select(x => (int)x).ToArray());
            return _mapper.Map<IEnumerable<BreachedData>>(result);
        });
    }

    public Task<IEnumerable<BreachedDataAggregate>> GetAggregatedBreachedDataAsync(DateTime fromDate, DateTime toDate, IEnumerable<BreachImportance> importances)
    {
        return AsyncHelper.Async(() =>
        {
            var result = Context.GetBreachesForCalendarAggregated(fromDate, toDate, CurrentCultureName, importances.Select(x => (int)x).ToArray());
            return _mapper.Map<IEnumerable<BreachedDataAggregate>>(result);
        });
    }

    public Task<IEnumerable<BreachedDataAggregate>> GetAggregatedBreachedDataAsync(int selectionId, DateTime fromDate, DateTime toDate)
    {
        return AsyncHelper.Async(() =>
        {
            // Selection-based overload with no importance filter, unlike the calendar overload
            // above, which filters by importance but has no selection.
            var result = Context.usp_Data_ListSelectedBreachesAggregated(selectionId, fromDate, toDate, CurrentCultureName);
            return _mapper.Map<IEnumerable<BreachedDataAggregate>>(result);
        });
    }

    public Task<IEnumerable<BreachedDataAggregate>> GetAggregatedBreachedDataFilteredAsync(int selectionId, DateTime fromDate, DateTime toDate, IEnumerable<BreachImportance> importances)
    {
        return AsyncHelper.Async(() => {
            var data = Context.GetSelectedBreachesAggregatedFiltered(selectionId, fromDate, toDate, importances.Select(i => (int)i).ToArray(), CurrentCultureName);
            return _mapper.Map<IEnumerable<BreachedDataAggregate>>(data);
        });
    }

    public Task<BreachDetails> GetBreachDetailsAsync(long dataId)
    {
        return AsyncHelper.Async(() => {
            // FirstOrDefault gives null when the procedure returns no row, and that null is what
            // gets handed to the mapper.
            var result = Context.usp_Data_GetBreachDetails(dataId, CurrentCultureName).FirstOrDefault();
            return _mapper.Map<BreachDetails>(result);
        });
    }

    public Task<IEnumerable<ThresholdLimit>> GetThresholdLimitsAsync(long dataPointId)
    {
        return AsyncHelper.Async(() => {
            var result = Context.GetDataPointThresholdLimits(dataPointId);
            return _mapper.Map<IEnumerable<ThresholdLimit>>(result);
        });
    }

    public Task<DatumHistory> GetDataAsync(long dataPointId)
    {
        return AsyncHelper.Async(() => {
            var results = Context.sproc_WEB_LoadData(dataPointId, CurrentCultureName);
            // Single throws when the procedure returns zero rows or more than one, so an unknown
            // id fails here rather than mapping to null as GetBreachDetailsAsync does.
            return _mapper.Map<DatumHistory>(results.Single());
        });
    }

    public Task<DatumHistory> GetDataHistoryPointAsync(long dataHistoryPointId)
    {
        return AsyncHelper.Async(() => {
            var results = Context.sproc_WEB_LoadDataHistory(dataHistoryPointId, CurrentCultureName);
            return _mapper.Map<DatumHistory>(results.Single());
        });
    }

    /// <summary>
    /// Convenience overload that saves in the current culture.
    /// </summary>
    public Task<long> SaveDataAsync(BOL.Domain.Data.Datum dataEntry, bool valueWasUpdated, bool onlyCommentWasUpdated, UserPrincipalities userPrincipalities)
    {
        return SaveDataAsync(dataEntry, CurrentCultureName, valueWasUpdated, onlyCommentWasUpdated, userPrincipalities);
    }

    public Task<long> SaveDataAsync(BOL.Domain.Data.Datum dataEntry, string cultureCode, bool valueWasUpdated, bool onlyCommentWasUpdated, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() => {
            // The data id goes in as an input-output BigInt parameter, and the procedure writes
            // the saved row's id back into it; that value is what this method returns.
            var outParam = DataDBContext.CreateSqlParameter("plDataID", dataEntry.DataId, SqlDbType.BigInt);
            outParam.Direction = ParameterDirection.InputOutput;

            // Arguments are positional, so their order must match usp_Data_Save on the context. A
            // null HasChanged is sent as false, UpdateIfDuplicate is sent as 1 or 0, and StatusId
            // is cast to a nullable int.
            Context.usp_Data_Save(
                outParam,
                dataEntry.VariableId,
                dataEntry.SamplePointId,
                dataEntry.SourceId,
                dataEntry.Date,
                dataEntry.Text,
                dataEntry.Value,
                dataEntry.Tag,
                dataEntry.BatchId,
                dataEntry.HasChanged ?? false,
                dataEntry.Comment,
                dataEntry.SampleTypeId,
                userPrincipalities.GetUpdateDesktopUserId(),
                dataEntry.LocationX,
                dataEntry.LocationY,
                dataEntry.LocationZ,
                dataEntry.EndDate,
                dataEntry.SampleRef,
                dataEntry.LabRef,
                dataEntry.LessThanMultiplier,
                dataEntry.UpdateIfDuplicate ? 1 : 0,
                dataEntry.AutoValidation,
                dataEntry.AnalysisDate,
                dataEntry.DetectionLimit,
                dataEntry.TestMethod,
                dataEntry.Uncertainty,
                dataEntry.DataQualifier,
                dataEntry.UDF1,
                dataEntry.UDF2,
                dataEntry.UDF3,
                dataEntry.UDF4,
                dataEntry.UDF5,
                (int?)dataEntry.StatusId,
                cultureCode, 
                valueWasUpdated, 
                onlyCommentWasUpdated);

            // The output value is read only after the procedure has returned; the invariant
            // culture keeps the conversion independent of the thread's culture.
            return Convert.ToInt64(outParam.Value, CultureInfo.InvariantCulture);
        });
    }

    public Task DeleteAsync(long dataPointId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() => {
            // Deletes one data point and records the user who made the change.
            Context.sp_DeleteData(dataPointId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task<int> DeleteInBatchAsync(int batchId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() => {
            // Returns the int produced by DeleteDataInBatch for the whole batch.
            return Context.DeleteDataInBatch(batchId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task RestoreAsync(UserPrincipalities userPrincipalities, long dataPointId)
    {
        return AsyncHelper.Async(() => {
            // Passes the fixed object type code "DELDP" along with the id; note that the user
            // comes first in this method's signature, unlike DeleteAsync.
            Context.sp_RestoreObject("DELDP", dataPointId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    /// <summary>
    /// Runs synchronously and is materialised with ToList. Null ids become 0 and null coordinates
    /// become 0, so a row with no location reads as (0, 0, 0) and cannot be told apart from a point
    /// that really lies at the origin.
    /// </summary>
    public IReadOnlyList<DataWithCoordinate> GetDataWithCoordinates(int selectionId)
    {
        return Context.usp_Data_ListWithCoordinates(selectionId, CurrentCultureName)
            .Select(d => new DataWithCoordinate
            {
                DataId = d.lDataID ?? 0,
                SamplePointId = d.lSamplePointId ?? 0,
                SampleTypeId = d.lSampleTypeId ?? 0,
                SourceId = d.lSourceId ?? 0,
                Value = d.Value,
                VariableId = d.lVariableId ?? 0,
                Date = d.dtDate,
                Coordinate = new Location { X = d.dLocationX ?? 0, Y = d.dLocationY ?? 0, Z = d.dLocationZ ?? 0 }
            }).ToList();
    }

    /// <summary>
    /// Unfiltered breach rows for a selection; GetBreachedDataFilteredAsync below adds the
    /// importance filter.
    /// </summary>
    public Task<IEnumerable<BreachedData>> GetBreachedDataAsync(int selectionId, DateTime fromDate, DateTime toDate)
    {
        return AsyncHelper.Async(() =>
        {
            var result = Context.usp_Data_ListSelectedBreaches(selectionId, fromDate, toDate, CurrentCultureName);
            return _mapper.Map<IEnumerable<BreachedData>>(result);
        });
    }

    public Task<IEnumerable<BreachedData>> GetBreachedDataFilteredAsync(int selectionId, DateTime fromDate, DateTime toDate, IEnumerable<BreachImportance> importances)
    {
        return AsyncHelper.Async(() => {
            var data = Context.GetSelectedBreachesFiltered(selectionId, fromDate, toDate, importances.Select(i => (int)i).ToArray(), CurrentCultureName);
            return _mapper.Map<IEnumerable<BreachedData>>(data);
        });
    }

    /// <summary>
    /// Same as the calendar breach query, but limited to one obligation.
    /// </summary>
    public Task<IEnumerable<BreachedData>> GetBreachedDataForObligationAsync(int obligationId, DateTime fromDate, DateTime toDate, IEnumerable<BreachImportance> importances)
    {
        return AsyncHelper.Async(() =>
        {
            var result = Context.GetBreachesForObligationCalendar(obligationId, fromDate, toDate, CurrentCultureName, importances.Select(i => (int)i).ToArray());
            return _mapper.Map<IEnumerable<BreachedData>>(result);
        });
    }

    /// <summary>
    /// Aggregated counterpart of GetBreachedDataForObligationAsync, with the same arguments.
    /// </summary>
    public Task<IEnumerable<BreachedDataAggregate>> GetAggregatedBreachedDataForObligationAsync(int obligationId, DateTime fromDate, DateTime toDate, IEnumerable<BreachImportance> importances)
    {
       return AsyncHelper.Async(() =>
        {
            var result = Context.GetBreachesForObligationCalendarAggregated(obligationId, fromDate, toDate, CurrentCultureName, importances.Select(i => (int)i).ToArray());
            return _mapper.Map<IEnumerable<BreachedDataAggregate>>(result);
        });
    }

    /// <summary>
    /// Returns one page of breaches for a threshold on a given date. The total count is not queried
    /// separately: each row carries TotalRows, and the value from the last row read is kept.
    /// Example: a page of 3 rows each reporting 57 gives TotalRows 57, while an empty page gives 0.
    /// </summary>
    public Task<PagedResult<BreachDetails>> GetBreachedDataPagedDataAsync(int thresholdId, DateTime dateOfData, int page, int size, string sort)
    {
        return AsyncHelper.Async(() => {
            // Captured and set by the projection lambda, so it only holds a real value once ToList
            // has run.
            long pagedTotalRows = 0;

            // Initializers run in textual order, so Page (and its ToList) is evaluated before
            // TotalRows reads pagedTotalRows. Moving TotalRows above Page would always yield 0.
            return new PagedResult<BreachDetails>
            {
                Page = Context.usp_Data_ListBreachesPaged(thresholdId, dateOfData, page, size, sort, CurrentCultureName)
                    .Select(x => {
                        // A null TotalRows counts as 0.
                        pagedTotalRows = x.TotalRows ?? 0;
                        return new BreachDetails
                        {
                            SiteName = x.sSite,
                            SamplePointName = x.sSamplePoint,
                            VariableName = x.sVariable,
                            Date = x.dtDate,
                            Text = x.sText,
                            Id = x.lDataID,
                            Importance = x.lImportance,
                            LevelType = x.sLevelType,
                            ThresholdId = x.lThresholdID,
                            ThresholdLevelName = x.sThresholdLevelName,
                            ThresholdName = x.sThresholdName
                        };
                      })
                     .ToList(),
                TotalRows = pagedTotalRows
            };
        });
    }

    /// <summary>
    /// Importance-filtered version of the paged threshold query. Here TotalRows is assigned after
    /// the object is built, which gives the same ordering guarantee explicitly.
    /// </summary>
    public Task<PagedResult<BreachDetails>> GetBreachedDataFilteredPagedAsync(int thresholdId, DateTime dateOfData, int page, int size, string sort, IEnumerable<BreachImportance> importances)
    {
        return AsyncHelper.Async(() => {
            long pagedTotalRows = 0;
            var pagedResult = new PagedResult<BreachDetails>
            {
                Page = Context.GetBreachedDataFilteredPaged(thresholdId, dateOfData, page, size, sort,  CurrentCultureName, importances.Select(x => (int)x).ToArray()).Select(x => {
                    pagedTotalRows = x.TotalRows ?? 0;
                    return new BreachDetails
                    {
                        SiteName = x.sSite,
                        SamplePointName = x.sSamplePoint,
                        VariableName = x.sVariable,
                        Date = x.dtDate,
                        Text = x.sText,
                        Id = x.lDataID,
                        Importance = x.lImportance,
                        LevelType = x.sLevelType,
                        ThresholdId = x.lThresholdID,
                        ThresholdLevelName = x.sThresholdLevelName,
                        ThresholdName = x.sThresholdName
                    };
                  })
                 .ToList(),
            };

            // Safe to read only now, because ToList inside the initializer has already run the
            // lambda that sets it.
            pagedResult.TotalRows = pagedTotalRows;
            return pagedResult;
        });
    }

    /// <summary>
    /// Selection-scoped paged query; it relies on the same initializer ordering as
    /// GetBreachedDataPagedDataAsync.
    /// </summary>
    public Task<PagedResult<BreachDetails>> GetSelectionBreachedDataPagedDataAsync(int selectionId, int thresholdId, DateTime dateOfData, int page, int size, string sort)
    {
        return AsyncHelper.Async(() => {
            long pagedTotalRows = 0;

            return new PagedResult<BreachDetails>
            {
                Page = Context.usp_Data_ListSelectedBreachesPaged(selectionId, thresholdId, dateOfData, page, size, sort, CurrentCultureName)
                    .Select(x => {
                        pagedTotalRows = x.TotalRows ?? 0;
                        return new BreachDetails
                        {
                            SiteName = x.sSite,
                            SamplePointName = x.sSamplePoint,
                            VariableName = x.sVariable,
                            Date = x.dtDate,
                            Text = x.sText,
                            Id = x.lDataID,
                            Importance = x.lImportance,
                            LevelType = x.sLevelType,
                            ThresholdId = x.lThresholdID,
                            ThresholdLevelName = x.sThresholdLevelName,
                            ThresholdName = x.sThresholdName
                        };
                    })
                    .ToList(),
                TotalRows = pagedTotalRows
            };
        });
    }

    /// <summary>
    /// Unlike the other paged methods, page is a long here, and it is passed through unchanged.
    /// </summary>
    public Task<PagedResult<BreachDetails>> GetSelectionBreachedDataFilteredPagedAsync(int selectionId, int thresholdId, DateTime dateOfData, long page, int size, string sort, IEnumerable<BreachImportance> importances)
    {
        return AsyncHelper.Async(() => {
            long pagedTotalRows = 0;
            var pagedResult = new PagedResult<BreachDetails>();

            // The query result is projected only when ToList runs on the next statement;
            // pagedTotalRows is filled during that projection.
            var data = Context.GetSelectedBreachesFilteredPaged(selectionId, thresholdId, dateOfData, page, size, sort, CurrentCultureName, importances.Select(i => (int)i).ToArray());
             pagedResult.Page = data.Select(x => {
                    pagedTotalRows = x.TotalRows ?? 0;
                    return new BreachDetails
                    {
                        SiteName = x.sSite,
                        SamplePointName = x.sSamplePoint,
                        VariableName = x.sVariable,
                        Date = x.dtDate,
                        Text = x.sText,
                        Id = x.lDataID,
                        Importance = x.lImportance,
                        LevelType = x.sLevelType,
                        ThresholdId = x.lThresholdID,
                        ThresholdLevelName = x.sThresholdLevelName,
                        ThresholdName = x.sThresholdName
                    };
                })
                .ToList();

            pagedResult.TotalRows = pagedTotalRows;
            return pagedResult;
        });
    }

    /// <summary>
    /// Queries the data table directly through EF Core and returns the table entities rather than
    /// domain types. It skips soft-deleted rows, includes rows dated exactly at visitDate, orders
    /// newest first and keeps at most limitCount rows. Example: a limit of 3 with five earlier
    /// readings returns the three latest of them.
    /// </summary>
    public async Task<IEnumerable<tblData>> GetPreviousDataForVariableAndSamplePointAsync(int variableId, int samplePointId, int limitCount, DateTime visitDate)
    {
        return await Context.tblDatas.Where(x => x.lVariableID == variableId && x.lSamplePointID == samplePointId && x.bDeleted == false && x.dtDate <= visitDate)
                                     .OrderByDescending(x => x.dtDate)
                                     .Take(limitCount)
                                     .ToListAsync()
                                     .ConfigureAwait(false);
    }

    /// <summary>
    /// The sample date is passed so that the rules can depend on when the sample was taken.
    /// </summary>
    public Task<VariableValidationRules> GetVariableValidationRulesAsync(int samplePointId, int variableId, DateTime sampleDate)
    {
        return AsyncHelper.Async(() => { 
            var result = Context.GetVariableValidationRules(samplePointId, variableId, sampleDate, CurrentCultureName);
            return _mapper.Map<VariableValidationRules>(result);
        });
    }

    /// <summary>
    /// The id argument is not sent to the query; it is used only to ignore a match with the point
    /// itself. Example: checking point 42 when the query finds 42 returns 0, but finding 17 returns
    /// 17.
    /// </summary>
    public Task<long> GetDuplicateDataPointAsync(long id, int variableId, int samplePointId, int sourceId, DateTime startDate, DateTime endDate, 
        int sampleTypeId, double locationX, double locationY, double locationZ, int sampleRefId, int labRefId)
    {
        return AsyncHelper.Async(() => {
            var dupId = Context.GetDuplicateDataId(
                variableId,
                samplePointId,
                sourceId,
                startDate,
                endDate,
                sampleTypeId,
                locationX,
                locationY,
                locationZ,
                sampleRefId,
                labRefId);

            // if we actually had the same id as the data we passed in, then return 0
            return dupId == id ? 0 : dupId;
        });
    }

    /// <summary>
    /// Lists the duplicates of an existing point, mapped to DuplicateDatum.
    /// </summary>
    public Task<IEnumerable<DuplicateDatum>> GetDuplicatesAsync(long dataPointId)
    {
        return AsyncHelper.Async(() => { 
            var data = Context.GetDataPointDuplicates(dataPointId, CurrentCultureName);
            return _mapper.Map<IEnumerable<DuplicateDatum>>(data);
        });
    }

    /// <summary>
    /// Applies one set of edits to every id in edits.Ids in a single context call. Each field value
    /// is passed next to its own Modified flag; the arguments are positional, so they must follow
    /// SaveBulkEdits' order. The bool result comes straight from the context.
    /// </summary>
    public Task<bool> SaveBulkEditsAsync(UserPrincipalities userPrincipalities, BulkEdit edits)
    {
        return AsyncHelper.Async(() => { 
            return Context.SaveBulkEdits(edits.Ids, 
                edits.SamplePointId, 
                edits.SamplePointModified, 
                edits.VariableId,
                edits.VariableModified, 
                edits.DataSourceId, 
                edits.DataSourceModified, 
                edits.SampleTypeId, 
                edits.SampleTypeModified, 
                edits.SampleReference, 
                edits.SampleReferenceModified, 
                edits.LabReference, 
                edits.LabReferenceModified, 
                edits.SampleDate, 
                edits.SampleDateModified, 
                edits.Comment, 
                edits.CommentModified, 
                edits.AnalysisDate, 
                edits.AnalysisDateModified, 
                edits.Uncertainty, 
                edits.UncertaintyModified, 
                edits.DetectionLimit, 
                edits.DetectionLimitModifed, 
                edits.TestMethod, 
                edits.TestMethodModified, 
                edits.DataQualifier, 
                edits.DataQualifierModified, 
                edits.XLocation, 
                edits.XLocationModified, 
                edits.YLocation, 
                edits.YLocationModified, 
                edits.ZLocation, 
                edits.ZLocationModified, 
                edits.Udf1, 
                edits.Udf1Modified, 
                edits.Udf2, 
                edits.Udf2Modified, 
                edits.Udf3, 
                edits.Udf3Modified, 
                edits.Udf4, 
                edits.Udf4Modified, 
                edits.Udf5, 
                edits.Udf5Modified, 
                (int?)edits.Status, 
                edits.StatusModified, 
                userPrincipalities.GetUpdateDesktopUserId());
        });
    }
}

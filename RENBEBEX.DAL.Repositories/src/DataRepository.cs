/*
 * Reads and writes monitoring data records and their threshold breaches by calling stored
 * procedures on a lazily supplied DataDBContext, then turning the result rows into domain objects,
 * mostly through the injected AutoMapper instance. Most methods wrap a synchronous procedure call
 * in a Task through AsyncHelper.Async, and most pass the base class's CurrentCultureName as the
 * last procedure argument. Saving and updating share one save procedure, which receives the record
 * id through an input-output parameter. The paged breach queries build their results by hand and
 * take the total row count from the rows themselves, and one method queries the tblDatas set
 * directly with Entity Framework.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Data;
using RENBEBEX.DAL.SprocResults;
using RENBEBEX.DAL.SprocResults.Thresholds;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Data;
using System.Globalization;

namespace RENBEBEX.DAL.Repositories
{
    /// <summary>
    /// Its only own field is the mapper; the database context is reached through BaseRepository's
    /// Context property.
    /// </summary>
    public class DataRepository : BaseRepository, IDataRepository
    {
        private IMapper _mapper;

        /// <summary>
        /// The context arrives wrapped in Lazy, so it is only built once something reads its Value;
        /// the mapper turns procedure result rows into domain types.
        /// </summary>
        public DataRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
        {
            this._mapper = mapper;
        }

        /// <summary>
        /// Get a list of breach events 
        /// </summary>
        public Task<IEnumerable<BreachedData>> GetBreachedDataAsync(DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async<IEnumerable<BreachedData>>(() =>
            {
                var results = base.Context.usp_Data_ListBreachesForCalendar(fromDate, toDate, CurrentCultureName);
                return _mapper.Map<IEnumerable<BreachedData>>(results);
            });
        }

        /// <summary>
        /// Get a list of aggregated breach events 
        /// </summary>
        public Task<IEnumerable<BreachedDataAggregate>> GetAggregatedBreachedDataAsync(DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async<IEnumerable<BreachedDataAggregate>>(() =>
            {
                // Same procedure family as the non-aggregated calendar query, but it returns
                // aggregate rows mapped to BreachedDataAggregate.
                var results = base.Context.usp_Data_ListBreachesForCalendarAggregated(fromDate, toDate, CurrentCultureName);
                return _mapper.Map<IEnumerable<BreachedDataAggregate>>(results);
            });
        }

        /// <summary>
        /// Get a list of aggregated breach events for a selection 
        /// </summary>
        public Task<IEnumerable<BreachedDataAggregate>> GetAggregatedBreachedDataAsync(int selectionId, DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async<IEnumerable<BreachedDataAggregate>>(() =>
            {
                // This overload limits the aggregated breaches to the given selection id; the
                // other overload covers the whole calendar.
                var results = base.Context.usp_Data_ListSelectedBreachesAggregated(selectionId, fromDate, toDate, CurrentCultureName);
                return _mapper.Map<IEnumerable<BreachedDataAggregate>>(results);
            });
        }



        /// <summary>
        /// Returns details of a breach
        /// </summary>
        /// <param name="dataId">The Id of the data record the threshold was breached on</param>
        public Task<BreachDetails> GetBreachDetailsAsync(long dataId)
        {
            return AsyncHelper.Async<BreachDetails>(() =>
            {
                // FirstOrDefault keeps only the first row; when the procedure returns none, null
                // is what gets passed to the mapper.
                var results = base.Context.usp_Data_GetBreachDetails(dataId, CurrentCultureName).FirstOrDefault();
                return _mapper.Map<BreachDetails>(results);
            });
        }

        public Task<IEnumerable<ThresholdLimit>> GetThresholdLimitsAsync(long dataPointId)
        {
            return AsyncHelper.Async<IEnumerable<ThresholdLimit>>(() =>
            {
                // Unlike most calls in this class, this one passes no culture name.
                var results = base.Context.GetDataPointThresholdLimits(dataPointId);
                return _mapper.Map<IEnumerable<ThresholdLimit>>(results);
            });
        }
        public Task<DatumHistory> GetDataAsync(long dataPointId)
        {
            return AsyncHelper.Async<DatumHistory>(() =>
            {
                var results = base.Context.sproc_WEB_LoadData(dataPointId, CurrentCultureName);
                // Single throws when the procedure returns zero rows or more than one, so an
                // unknown data point id fails instead of yielding null.
                return _mapper.Map<DatumHistory>(results.Single());
            });
        }
        public Task<IEnumerable<ListHistory>> GetDataHistoryAsync(long dataPointId)
        {
            return AsyncHelper.Async<IEnumerable<ListHistory>>(() =>
            {
                var results = base.Context.ListDataHistory(dataPointId);
                // ToList runs the query to completion before mapping, so the mapper works on an
                // in-memory list.
                return _mapper.Map<IEnumerable<ListHistory>>(results.ToList());
            });
        }
        public Task<DatumHistory> GetDataHistoryPointAsync(long dataHistoryPointId)
        {
            return AsyncHelper.Async<DatumHistory>(() =>
            {
                var results = base.Context.sproc_WEB_LoadDataHistory(dataHistoryPointId, CurrentCultureName);
                // As in GetDataAsync, Single demands exactly one history row for the given id.
                return _mapper.Map<DatumHistory>(results.Single());
            });
        }

        public Task<long> SaveDataAsync(Datum dataEntry)
        {
            return AsyncHelper.Async<long>(() =>
            {
                // The id travels as an InputOutput BigInt parameter named plDataID: the current
                // DataId goes in and the procedure is able to write a value back into it.
                var dataIdParameter = DataDBContext.CreateSqlParameter("plDataID", dataEntry.DataId, SqlDbType.BigInt);
                dataIdParameter.Direction = ParameterDirection.InputOutput;

                // Arguments are positional and must follow the procedure's parameter order
                // exactly; UpdateIfDuplicate is sent as 1 or 0 rather than as a bool.
                var result = base.Context.usp_Data_Save(
                    dataIdParameter,
                    dataEntry.VariableId,
                    dataEntry.SamplePointId,
                    dataEntry.SourceId,
                    dataEntry.Date,
                    dataEntry.Text,
                    dataEntry.Value,
                    dataEntry.Tag,
                    dataEntry.BatchId,
                    dataEntry.HasChanged,
                    dataEntry.Comment,
                    dataEntry.SampleTypeId,
                    dataEntry.UpdateUserId,
                    dataEntry.DateUpdated,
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
                    dataEntry.StatusId,
                    CurrentCultureName);

                // The id is read from the parameter only after the procedure has run;
                // Convert.ToInt64 with the invariant culture unboxes it, so if the procedure left
                // it untouched the input DataId comes back.
                long id = Convert.ToInt64(dataIdParameter.Value, CultureInfo.InvariantCulture);
                return id;
            });
        }
        public Task DeleteAsync(long dataPointId, int updateUserId)
        {
            // Deletes one record through sp_DeleteData together with the id of the user making the
            // change; nothing is returned.
            return AsyncHelper.Async(() => { base.Context.sp_DeleteData(dataPointId, updateUserId); });
        }
        public Task<int> DeleteInBatchAsync(int batchId, int updateUserId)
        {
            return AsyncHelper.Async<int>(() =>
            {
                // The integer from DeleteDataInBatch is returned unchanged.
                var result = base.Context.DeleteDataInBatch(batchId, updateUserId);
                return result;
            });
        }
        public Task UpdateDataPointAsync(DatumHistory dataPoint)
        {
            return AsyncHelper.Async(() =>
            {
                // Local time from DateTime.Now, not UTC, is stamped as the update date.
                DateTime? now = DateTime.Now;
                // Same InputOutput id parameter as SaveDataAsync, but here its value is never read
                // back.
                var dataIdParameter = DataDBContext.CreateSqlParameter("plDataID", dataPoint.DataId, SqlDbType.BigInt);
                dataIdParameter.Direction = ParameterDirection.InputOutput;

                // Reuses the save procedure with fixed values: HasChanged true, -1 for the
                // less-than multiplier, 1 for update-if-duplicate and true for auto-validation, so
                // whatever the DatumHistory holds for those fields is not sent.
                var result = base.Context.usp_Data_Save(
                    dataIdParameter,
                    dataPoint.VariableId,
                    dataPoint.SamplePointId,
                    dataPoint.SourceId,
                    dataPoint.Date,
                    dataPoint.Text,
                    dataPoint.Value,
                    dataPoint.Tag,
                    dataPoint.BatchId,
                    true,
                    dataPoint.Comment,
                    dataPoint.SampleTypeId,
                    dataPoint.UpdateUserID,
                    now,
                    dataPoint.LocationX,
                    dataPoint.LocationY,
                    dataPoint.LocationZ,
                    dataPoint.EndDate,
                    dataPoint.SampleRef,
                    dataPoint.LabRef,
                    -1,
                    1,
                    true,
                    dataPoint.AnalysisDate,
                    dataPoint.DetectionLimit,
                    dataPoint.TestMethod,
                    dataPoint.Uncertainty,
                    dataPoint.DataQualifier,
                    dataPoint.UDF1,
                    dataPoint.UDF2,
                    dataPoint.UDF3,
                    dataPoint.UDF4,
                    dataPoint.UDF5,
                    dataPoint.StatusId,
                    base.CurrentCultureName);
            });
        }

        /// <summary>
        /// Unlike the other methods this runs synchronously and builds DataWithCoordinate objects
        /// by hand instead of through the mapper.
        /// </summary>
        public IReadOnlyList<RENBEBEX.BOL.ClientData.Data.DataWithCoordinate> GetDataWithCoordinates(int selectionId)
        {
            

            // Null ids and coordinates become 0, so a row with no location gets the coordinate (0,
            // 0, 0); Value and Date are copied as they come, and ToList materialises the whole
            // result before returning.
            return base.Context.usp_Data_ListWithCoordinates(selectionId, CurrentCultureName)
                .Select(d => new RENBEBEX.BOL.ClientData.Data.DataWithCoordinate
                {
                    DataId = d.lDataID ?? 0,
                    SamplePointId = d.lSamplePointId ?? 0,
                    SampleTypeId = d.lSampleTypeId ?? 0,
                    SourceId = d.lSourceId ?? 0,
                    Value = d.Value,
                    VariableId = d.lVariableId ?? 0,
                    Date = d.dtDate,
                    Coordinate = new Location
                    {
                        X = d.dLocationX ?? 0,
                        Y = d.dLocationY ?? 0,
                        Z = d.dLocationZ ?? 0
                    }
                })
                .ToList();
        
        }

        public Task<IEnumerable<BreachedData>> GetBreachedDataAsync(int selectionId, DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async<IEnumerable<BreachedData>>(() =>
            {
                // Selection-scoped version of the calendar breach query; rows go through the same
                // BreachedData mapping.
                var results = base.Context.usp_Data_ListSelectedBreaches(selectionId, fromDate, toDate, CurrentCultureName);
                return _mapper.Map<IEnumerable<BreachedData>>(results);
            });
        }

        /// <summary>
        /// Get a list of breach events for a specified obligation
        /// </summary>
        public Task<IEnumerable<BreachedData>> GetBreachedDataForObligationAsync(int obligationId, DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async<IEnumerable<BreachedData>>(() =>
            {
                // Scopes the breach calendar to one obligation id instead of a selection.
                var results = base.Context.usp_Data_ListBreachesForObligationCalendar(obligationId, fromDate, toDate, CurrentCultureName);
                return _mapper.Map<IEnumerable<BreachedData>>(results);
            });
        }

        /// <summary>
        /// Get a list of aggregated breach events for a specified obligation
        /// </summary>
        public Task<IEnumerable<BreachedDataAggregate>> GetAggregatedBreachedDataForObligationAsync(int obligationId, DateTime fromDate, DateTime toDate)
        {
            return AsyncHelper.Async<IEnumerable<BreachedDataAggregate>>(() =>
            {
                // Aggregated counterpart of the obligation query above, mapped to
                // BreachedDataAggregate.
                var results = base.Context.usp_Data_ListBreachesForObligationCalendarAggregated(obligationId, fromDate, toDate, CurrentCultureName);
                return _mapper.Map<IEnumerable<BreachedDataAggregate>>(results);
            });
        }

        /// <summary>
        /// Gets breach events for a particular date, where the results are paged
        /// </summary>
        public Task<PagedResult<BreachDetails>> GetBreachedDataPagedDataAsync(int thresholdId, DateTime dateOfData, int page, int size, string sort)
        {
            return AsyncHelper.Async<PagedResult<BreachDetails>>(() =>
            {
                // totalRows is captured by the Select lambda and overwritten for every row, so it
                // ends as the TotalRows of the last row; with no rows it stays 0.
                long totalRows = 0;

                // ToList must run before totalRows is read below, because the lambda only executes
                // while the sequence is enumerated; for example three rows each carrying TotalRows
                // 35 give 35, while a null TotalRows on the last row gives 0.
                var items = base.Context.usp_Data_ListBreachesPaged(thresholdId, dateOfData, page, size, sort, CurrentCultureName).Select(x =>
                {
                    totalRows = x.TotalRows ?? 0;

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
                }).ToList();

                return new PagedResult<BreachDetails>
                {
                    Page = items,
                    TotalRows = totalRows
                };
            });
        }

        /// <summary>
        /// Gets breach events of a selection for a particular date, where the results are paged
        /// </summary>
        public Task<PagedResult<BreachDetails>> GetSelectionBreachedDataPagedDataAsync(int selectionId, int thresholdId, DateTime dateOfData, int page, int size, string sort)
        {
            return AsyncHelper.Async<PagedResult<BreachDetails>>(() =>
            {
                long totalRows = 0;

                // Same counting rule as the unselected paged query: totalRows ends as the last
                // row's value, or 0 when there are no rows, and ToList has to finish before it is
                // used.
                var items = base.Context.usp_Data_ListSelectedBreachesPaged(selectionId, thresholdId, dateOfData, page, size, sort, CurrentCultureName).Select(x =>
                {
                    totalRows = x.TotalRows ?? 0;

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
                }).ToList();

                return new PagedResult<BreachDetails>
                {
                    Page = items,
                    TotalRows = totalRows
                };
            });
        }

        public async Task<IEnumerable<tblData>> GetPreviousDataForVariableAndSamplePointAsync(int variableId, int samplePointId, int limitCount)
        {
            // Queries tblDatas directly and returns entities rather than domain objects: only rows
            // matching both ids with bDeleted false, newest dtDate first, at most limitCount of
            // them; ConfigureAwait(false) avoids resuming on the caller's context.
            return await this.Context.tblDatas.Where(x => x.lVariableID == variableId && x.lSamplePointID == samplePointId && x.bDeleted == false)
                                              .OrderByDescending(x => x.dtDate)
                                              .Take(limitCount)
                                              .ToListAsync()
                                              .ConfigureAwait(false);
        }
    }
}

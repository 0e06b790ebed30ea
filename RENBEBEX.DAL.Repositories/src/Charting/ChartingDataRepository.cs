/*
 * Reads chart data for line, polar, wind rose, scatter, seasonal, cross-section and summary charts
 * from SQL Server stored procedures, and turns the rows into domain points, list pages or raw row
 * arrays. There are two paths to the same database. Most methods call typed procedure methods on
 * the Entity Framework Context and project their rows into domain objects. The GetDataAsync
 * drill-down overloads instead open their own SqlConnection, using the connection string captured
 * at construction, and return each row as an untyped object array. The paged list methods take
 * their total row count from the rows of the page itself, and every data method gets its task from
 * AsyncHelper.Async, the wind rose list doing so through GetDataListPageAsync.
 */
using RENBEBEX.BOL.Domain.Charting;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Graphing;

using RENBEBEX.BOL.Interfaces.Repositories.Data.Charting;
using RENBEBEX.DAL.Results.Charting;

using System.Data;


using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain;
using System.Linq;
using System.Threading.Tasks;
using WindRoseChartSettings = RENBEBEX.BOL.Domain.Charting.WindRoseChartSettings;

namespace RENBEBEX.DAL.Repositories.Charting
{
    /// <summary>
    /// Implements IChartingDataRepository on top of BaseRepository, from which it takes Context and
    /// CurrentCultureName. It declares no state of its own besides the connection string, so its
    /// methods do not depend on being called in any order.
    /// </summary>
    public class ChartingDataRepository : BaseRepository, IChartingDataRepository
    {
        /// <summary>
        /// Connection string of the context's database. Each GetDataAsync overload uses it to open
        /// a new SqlConnection per call, a separate connection object from the one the context
        /// manages.
        /// </summary>
        private readonly String _connectionString;
        /// <summary>
        /// The connection string is read once, here, so building the repository already reads
        /// Context and its database connection. A later change to the context's connection string
        /// is not seen by the drill-down reads.
        /// </summary>
        public ChartingDataRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext) { _connectionString = Context.Database.GetDbConnection().ConnectionString; }

        /// <summary>
        /// Returns one block of raw drill-down rows for a line chart by running the line-graph
        /// drill-down procedure directly through ADO.NET. The object id comes from the selectionId
        /// argument, not from settings.SelectionId. startRow and maxRows go to the procedure
        /// unchanged, and the procedure decides what they select.
        /// </summary>
        public Task<IEnumerable<ICollection<object>>> GetDataAsync(LineChartSettings settings, Int32 selectionId, Int32 startRow, Int32 maxRows)
        {
            return AsyncHelper.Async<IEnumerable<ICollection<object>>>(() =>
                {
                    // Connection, command and reader all sit in using blocks, so they are closed
                    // and disposed when the lambda returns or throws. By the time they close, the
                    // rows have already been copied into the list.
                    using (SqlConnection connection = new SqlConnection(_connectionString))
                    {
                        connection.Open();

                        using (SqlCommand command = new SqlCommand("dbo.usp_TableBuilder_SelectionListBase_LineGraphDrillDown", connection))
                        {
                            command.CommandType = CommandType.StoredProcedure;
                            // CommandTimeout is in seconds, so the procedure may run for up to ten
                            // minutes before SqlClient throws a timeout exception; without this
                            // line the SqlCommand default of 30 seconds would apply.
                            command.CommandTimeout = 600;
                            command.Parameters.AddWithValue("plObjectID", selectionId);
                            command.Parameters.AddWithValue("sCultureCode", CurrentCultureName);
                            command.Parameters.AddWithValue("plStartRow", startRow);
                            command.Parameters.AddWithValue("plMaxRows", maxRows);
                            // A missing date is sent as DBNull.Value, which reaches the procedure
                            // as SQL NULL. The (object) cast is needed because the two branches of
                            // the conditional, the date value and DBNull, otherwise have no common
                            // type.
                            command.Parameters.AddWithValue("dtFrom", settings.StartDate.HasValue ? settings.StartDate.Value : (object)DBNull.Value);
                            command.Parameters.AddWithValue("dtTo", settings.EndDate.HasValue ? settings.EndDate.Value : (object)DBNull.Value);
                            // Each id list is flattened into one comma-separated string: ids 4, 9
                            // and 15 become "4,9,15". An empty list becomes an empty string, not
                            // NULL, so the procedure receives "" for it.
                            command.Parameters.AddWithValue("sSamplePointIDs", string.Join(',', settings.SamplePoints));
                            command.Parameters.AddWithValue("sVariableIDs", string.Join(',', settings.Variables));
                            command.Parameters.AddWithValue("sSourceIDs", string.Join(',', settings.Sources));
                            command.Parameters.AddWithValue("sSiteIDs", string.Join(',', settings.Sites));
                            command.Parameters.AddWithValue("sSecondarySamplePointIDs", string.Join(',', settings.SecondarySamplePoints));
                            command.Parameters.AddWithValue("sSecondaryVariableIDs", string.Join(',', settings.SecondaryVariables));

                            // Rows are copied into a concrete list while the reader is still open,
                            // because once the using block disposes the reader it can no longer be
                            // read.
                            List<ICollection<Object>> result = new List<ICollection<Object>>();
                            using (SqlDataReader reader = command.ExecuteReader())
                            {
                                // FieldCount is read once and every row array is sized to it, so
                                // each row holds the columns of the first result set in the order
                                // the procedure returns them. Only that first result set is read.
                                var fieldCount = reader.FieldCount;

                                while (reader.Read())
                                {
                                    // A new array is needed for each row: reusing one buffer would
                                    // make every list entry refer to the same array, holding the
                                    // last row. GetValues fills columns that are NULL in the
                                    // database with DBNull.Value, not null.
                                    object[] row = new object[fieldCount];
                                    reader.GetValues(row);
                                    result.Add(row);
                                }

                                return result;
                            }

                        }
                    }
                });
        }

        /// <summary>
        /// Returns one page of filtered data points for the line chart list, together with the
        /// total count of matching rows. Paging, sorting by sortColumn and sortDirection, and the
        /// count all happen in the procedure; this method only maps its rows. Secondary sample
        /// points and variables are sent only when HasSecondaryAxis is true and as null otherwise,
        /// while the primary lists are always sent, even when empty.
        /// </summary>
        public Task<PagedResult<DataListItem>> GetDataListPageAsync(LineChartSettings settings,
                                                                   int pageNumber,
                                                                   int pageSize,
                                                                   String sortColumn,
                                                                   String sortDirection)
        {
            return AsyncHelper.Async(() =>
            {
                // Captured and overwritten by the projection below, then read afterwards. It
                // starts at 0 so that an empty page reports a total of zero.
                Int64 totalRows = 0;

                // Object initializer members are assigned in the order written. Page is built
                // first, and its ToList runs the projection over every row, so when TotalRows is
                // read the captured variable holds the TotalRows column of the last row. Swapping
                // the two members, or dropping the ToList, would leave TotalRows at 0. For
                // example, a page of 20 rows whose last row carries 347 gives a TotalRows of 347.
                return new PagedResult<DataListItem>
                {
                    Page = Context.usp_Graphing_FilteredDataPoints(
                                settings.SelectionId,
                                settings.StartDate,
                                settings.EndDate,
                                string.Join(",", settings.SamplePoints),
                                string.Join(",", settings.Variables),
                                string.Join(",", settings.Sources),
                                string.Join(",", settings.Sites),
                                sortColumn,
                                sortDirection,
                                pageNumber,
                                pageSize,
                                settings.HasSecondaryAxis ? string.Join(",", settings.SecondarySamplePoints) : null,
                                settings.HasSecondaryAxis ? string.Join(",", settings.SecondaryVariables) : null,
                                CurrentCultureName)
                            .Select(x =>
                                {
                                    // The count is overwritten on every row, so the value that
                                    // remains is the last row's; a NULL count becomes 0.
                                    totalRows = x.TotalRows ?? 0;

                                    // NULL ids become 0 and a NULL date becomes default(DateTime),
                                    // 1 January of year 1, so a 0 id or that date in an item
                                    // stands for a missing value. Text fields and NumericValue are
                                    // passed through as they are, NULLs included.
                                    return new DataListItem
                                    {
                                        DataId = x.lDataID ?? 0,
                                        LabRef = x.sLabRef,
                                        NumericValue = x.dValue,
                                        RecordedDate = x.dtDate ?? default,
                                        SampleComment = x.sComment,
                                        SamplePointId = x.lSamplePointID ?? 0,
                                        SamplePointName = x.SamplePointName,
                                        SampleRef = x.sSampleRef,
                                        SampleType = x.sSampleType,
                                        Site = x.SiteName,
                                        Source = x.SourceName,
                                        SourceId = x.lSourceID ?? 0,
                                        Tag = x.sTag,
                                        Text = x.sText,
                                        VariableFullName = x.VariableName,
                                        VariableId = x.lVariableID ?? 0
                                    };
                                })
                            .ToList(),
                    TotalRows = totalRows
                };
            });
        }

        /// <summary>
        /// Polar version of the line drill-down, with the same connection, timeout, paging
        /// arguments and row copying. Instead of id lists it sends single ids for the measured
        /// sample point and variable and for the wind direction sample point and variable, plus the
        /// three MatchBy flags from settings. The parameter names here carry the @ prefix.
        /// </summary>
        public Task<IEnumerable<ICollection<object>>> GetDataAsync(PolarChartSettings settings, Int32 selectionId, Int32 startRow, Int32 maxRows)
        {
            return AsyncHelper.Async<IEnumerable<ICollection<object>>>(() =>
            {
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    connection.Open();

                    using (SqlCommand command = new SqlCommand("dbo.usp_TableBuilder_SelectionListBase_PolarGraphDrillDown", connection))
                    {
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandTimeout = 600;
                        command.Parameters.AddWithValue("@plObjectID", selectionId);
                        command.Parameters.AddWithValue("@psCultureCode", CurrentCultureName);
                        command.Parameters.AddWithValue("@plStartRow", startRow);
                        command.Parameters.AddWithValue("@plMaxRows", maxRows);
                        // Missing dates again become SQL NULL through DBNull.Value. The ids and
                        // flags are sent as they stand, so AddWithValue infers their SQL types
                        // from the .NET values.
                        command.Parameters.AddWithValue("@pdtFrom", settings.StartDate.HasValue ? settings.StartDate.Value : (object)DBNull.Value);
                        command.Parameters.AddWithValue("@pdtTo", settings.EndDate.HasValue ? settings.EndDate.Value : (object)DBNull.Value);
                        command.Parameters.AddWithValue("@plSamplePointId", settings.SamplePointId);
                        command.Parameters.AddWithValue("@plVariableId", settings.VariableId);
                        command.Parameters.AddWithValue("@plWindDirectionSamplePointId", settings.WindDirectionSamplePointId);
                        command.Parameters.AddWithValue("@plWindDirectionVariableId", settings.WindDirectionVariableId);
                        command.Parameters.AddWithValue("@pbMatchByTime", settings.MatchByTime);
                        command.Parameters.AddWithValue("@pbMatchByDataSource", settings.MatchByDataSource);
                        command.Parameters.AddWithValue("@pbMatchBySampleType", settings.MatchBySampleType);
                        
                        // Same row copy as the line drill-down: a new array for each row, sized to
                        // the field count of the first result set.
                        List<ICollection<Object>> result = new List<ICollection<Object>>();
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            var fieldCount = reader.FieldCount;

                            while (reader.Read())
                            {
                                object[] row = new object[fieldCount];
                                reader.GetValues(row);
                                result.Add(row);
                            }

                            return result;
                        }

                    }
                }
            });
        }

        /// <summary>
        /// Maps each row of the JSON procedure to a PointData whose points arrive as a JSON string
        /// in JSONData, alongside the variable, sample point, colour, minimum and maximum, and
        /// split name. SplitBy falls back to 0 when unset. ToList finishes the enumeration and
        /// mapping inside the task, so the caller receives a filled list rather than a deferred
        /// sequence.
        /// </summary>
        public Task<IEnumerable<PointData>> GetLineDataAsync(LineChartSettings settings)
        {
            return AsyncHelper.Async<IEnumerable<PointData>>(() => Context.usp_Graphing_FilteredDataPoints_Json(
                                                        settings.SelectionId,
                                                        settings.StartDate,
                                                        settings.EndDate,
                                                        string.Join(",", settings.SamplePoints),
                                                        string.Join(",", settings.Variables),
                                                        string.Join(",", settings.Sources),
                                                        string.Join(",", settings.Sites),
                                                        CurrentCultureName,
                                                        settings.SplitBy ?? 0).Select(d => new PointData
                                                        {
                                                            JSONData = d.JSONData,
                                                            VariableName = d.VariableName,
                                                            SamplePointName = d.SamplePointName,
                                                            VariableId = d.lVariableID,
                                                            VariableColour = d.VariableColour,
                                                            SamplePointId = d.lSamplePointID,
                                                            MinValue = d.MinValue,
                                                            MaxValue = d.MaxValue,
                                                            SplitObjectName = d.SplitObjectName
                                                        }).ToList());
        }

        /// <summary>
        /// Same mapping and ToList as GetLineDataAsync, but through the summary JSON procedure,
        /// which also receives SummaryFunction and SummaryPeriod from settings. SplitBy again
        /// defaults to 0 when unset.
        /// </summary>
        public Task<IEnumerable<PointData>> GetSummarisedLineDataAsync(LineChartSettings settings)
        {
            return AsyncHelper.Async<IEnumerable<PointData>>(() => Context.GraphingFilteredDataPointsSummaryJson(
                                                        settings.SelectionId,
                                                        settings.StartDate,
                                                        settings.EndDate,
                                                        string.Join(",", settings.SamplePoints),
                                                        string.Join(",", settings.Variables),
                                                        string.Join(",", settings.Sources),
                                                        string.Join(",", settings.Sites),
                                                        settings.SummaryFunction,
                                                        settings.SummaryPeriod,
                                                        CurrentCultureName,
                                                        settings.SplitBy ?? 0).Select(d => new PointData
                                                        {
                                                            JSONData = d.JSONData,
                                                            VariableName = d.VariableName,
                                                            SamplePointName = d.SamplePointName,
                                                            VariableId = d.lVariableID,
                                                            VariableColour = d.VariableColour,
                                                            SamplePointId = d.lSamplePointID,
                                                            MinValue = d.MinValue,
                                                            MaxValue = d.MaxValue,
                                                            SplitObjectName = d.SplitObjectName
                                                        }).ToList());
        }

        /// <summary>
        /// Maps each row of the polar procedure to a PolarDataPoint holding the JSON data, the
        /// decimal places, and the variable's minimum and maximum as returned by the procedure. The
        /// segment count and range bounds go to the procedure, and no culture name is sent. No
        /// ToList follows the Select, so the projection runs when the caller enumerates the
        /// sequence, and again on every further enumeration.
        /// </summary>
        public Task<IEnumerable<PolarDataPoint>> GetPolarDataAsync(PolarChartSettings settings)
        {
            return AsyncHelper.Async(() => Context.GetPolarDataPoints(settings.SelectionId,
                                                                      settings.StartDate,
                                                                      settings.EndDate,
                                                                      settings.SamplePointId,
                                                                      settings.VariableId,
                                                                      settings.WindDirectionSamplePointId,
                                                                      settings.WindDirectionVariableId,
                                                                      settings.NumberOfSegments,
                                                                      settings.MinRange,
                                                                      settings.MaxRange,
                                                                      settings.MatchByTime,
                                                                      settings.MatchByDataSource,
                                                                      settings.MatchBySampleType)
                                        .Select(x => new PolarDataPoint
                                        {
                                            Data = x.JSONData,
                                            DecimalPlaces = x.DecimalPlaces,
                                            VariableMaxValue = x.VariableMax,
                                            VariableMinValue = x.VariableMin
                                        }));
        }

        /// <summary>
        /// Returns wind rose points, one per wind speed band. Segment count and speed range are
        /// passed to the procedure, which does the binning, as for the polar chart.
        /// </summary>
        public Task<IEnumerable<WindRoseDataPoint>> GetWindRoseDataAsync(WindRoseChartSettings settings)
        {
            // The speed bounds in each result come from the procedure's WindSpeedMin and
            // WindSpeedMax columns, not from MinSpeed and MaxSpeed in settings. One sample point
            // id is sent for both the wind speed and the wind direction variable, and SiteId is
            // not passed here. As with the polar chart, the projection is deferred until the
            // caller enumerates the result.
            return AsyncHelper.Async(() => Context.usp_Graphing_WindRose_DataPoint(settings.SelectionId,
                                                                                   settings.StartDate,
                                                                                   settings.EndDate,
                                                                                   settings.SamplePointId,
                                                                                   settings.WindSpeedVariableId,
                                                                                   settings.WindDirectionVariableId,
                                                                                   settings.MinSpeed,
                                                                                   settings.MaxSpeed,
                                                                                   settings.NumberOfSegments)
                                        .Select(x => new WindRoseDataPoint
                                        {
                                            Data = x.JSONData,
                                            DecimalPlaces = x.DecimalPlaces,
                                            MaxSpeed = x.WindSpeedMax,
                                            MinSpeed = x.WindSpeedMin
                                        }));
        }

        /// <summary>
        /// Returns one page of the data behind a wind rose: the filtered data points of its sample
        /// point and its wind speed and direction variables at its site, read as the line chart
        /// list reads them, with no secondary axis.
        /// </summary>
        public Task<PagedResult<DataListItem>> GetWindRoseDataListPageAsync(WindRoseChartSettings settings, int pageNumber, int pageSize, string sortColumn, string sortDirection)
        {
            // The initializer copies only the selection and the dates. The id collections are then
            // filled with Add, which relies on LineChartSettings creating SamplePoints, Variables
            // and Sites itself, since nothing here assigns them.
            var lineSettings = new LineChartSettings
            {
                SelectionId = settings.SelectionId,
                StartDate = settings.StartDate,
                EndDate = settings.EndDate
            };
            // For sample point 5, wind speed variable 11, direction variable 12 and site 2,
            // GetDataListPageAsync will send "5" for sample points, "11,12" for variables and "2"
            // for sites. Sources is left empty, so an empty string is sent for sources.
            lineSettings.SamplePoints.Add(settings.SamplePointId);
            lineSettings.Variables.Add(settings.WindSpeedVariableId);
            lineSettings.Variables.Add(settings.WindDirectionVariableId);
            lineSettings.Sites.Add(settings.SiteId);

            // Reuses the line chart list path in full, so paging, sorting, the total count and the
            // NULL-to-0 mapping behave exactly as they do there. Any change to
            // GetDataListPageAsync changes this list as well.
            return GetDataListPageAsync(lineSettings, pageNumber, pageSize, sortColumn, sortDirection);
        }

        /// <summary>
        /// The X and Y variables are the first and last entries of Variables: with ids 3 and 8, X
        /// uses 3 and Y uses 8. Any ids in between are not sent, a single id makes X and Y the same
        /// variable, and an empty list sends the element type's default for both. GraphSubType is
        /// sent as its int value. The nullable X and Y source and sample type filters are passed as
        /// they are, whereas the scatter drill-down converts unset ones to DBNull.
        /// </summary>
        public Task<IEnumerable<ScatterDataPoint>> GetScatterDataAsync(ScatterChartSettings settings)
        {
            return AsyncHelper.Async(() => Context.ScatterPlotDataPoints(settings.SelectionId,
                                                                         settings.StartDate,
                                                                         settings.EndDate,
                                                                         string.Join(",", settings.SamplePoints),
                                                                         settings.Variables.FirstOrDefault(),
                                                                         settings.Variables.LastOrDefault(),
                                                                         (int)settings.GraphSubType,
                                                                         settings.MatchTime,
                                                                         settings.MatchSamplePoint,
                                                                         settings.MatchDataSource,
                                                                         settings.MatchSampleType,
                                                                         settings.MatchSampleRef,
                                                                         settings.MatchLabRef,
                                                                         settings.MatchCoordinates,
                                                                         settings.XDataSource,
                                                                         settings.XSampleType,
                                                                         settings.YDataSource,
                                                                         settings.YSampleType
                    )
                    .Select(x => new ScatterDataPoint
                    {
                        Date = x.dtDate,
                        SeriesId = x.SeriesId,
                        XValue = x.xValue,
                        YValue = x.yValue,
                        Order = x.SeriesOrder
                    }));
        }

        /// <summary>
        /// Scatter version of GetDataListPageAsync with the same page and count handling: TotalRows
        /// takes the last row's count because Page, with its ToList, is assigned first. X and Y are
        /// picked with FirstOrDefault and LastOrDefault as in GetScatterDataAsync, but no
        /// GraphSubType is sent. The culture name follows the paging arguments.
        /// </summary>
        public Task<PagedResult<DataListItem>> GetScatterDataListPageAsync(ScatterChartSettings settings, int pageNumber, int pageSize, string sortColumn, string sortDirection)
        {
            return AsyncHelper.Async(() =>
            {
                Int64 totalRows = 0;

                return new PagedResult<DataListItem>
                {
                    Page = Context.ScatterPlotPagedDataPoints(
                                settings.SelectionId,
                                settings.StartDate,
                                settings.EndDate,
                                string.Join(",", settings.SamplePoints),
                                settings.Variables.FirstOrDefault(),
                                settings.Variables.LastOrDefault(),
                                settings.MatchTime,
                                settings.MatchSamplePoint,
                                settings.MatchDataSource,
                                settings.MatchSampleType,
                                settings.MatchSampleRef,
                                settings.MatchLabRef,
                                settings.MatchCoordinates,
                                sortColumn,
                                sortDirection,
                                pageNumber,
                                pageSize,
                                CurrentCultureName,
                                settings.XDataSource,
                                settings.XSampleType,
                                settings.YDataSource,
                                settings.YSampleType)
                            .Select(x =>
                            {
                                // Overwritten on every row. An empty page leaves the count at 0,
                                // and a NULL count also gives 0.
                                totalRows = x.TotalRows ?? 0;

                                // Same mapping as the line chart list: NULL ids become 0 and a
                                // NULL date becomes default(DateTime), so both list paths return
                                // items of the same shape.
                                return new DataListItem
                                {
                                    DataId = x.lDataID ?? 0,
                                    NumericValue = x.dValue,
                                    LabRef = x.sLabRef,
                                    RecordedDate = x.dtDate ?? default,
                                    SampleComment = x.sComment,
                                    SamplePointId = x.lSamplePointID ?? 0,
                                    SamplePointName = x.SamplePointName,
                                    SampleRef = x.sSampleRef,
                                    SampleType = x.sSampleType,
                                    Site = x.SiteName,
                                    Source = x.SourceName,
                                    SourceId = x.lSourceID ?? 0,
                                    Tag = x.sTag,
                                    Text = x.sText,
                                    VariableFullName = x.VariableName,
                                    VariableId = x.lVariableID ?? 0
                                };
                            })
                            .ToList(),
                    TotalRows = totalRows
                };
            });
        }

        /// <summary>
        /// Only sample points and variables filter the data; sources and sites are not sent. Period
        /// and SplitBy are sent as int casts, and SplitBy is cast directly here rather than
        /// defaulted with ?? 0 as in the line methods. The projection into SeasonalDataPoint is
        /// deferred until the caller enumerates the result.
        /// </summary>
        public Task<IEnumerable<SeasonalDataPoint>> GetSeasonalDataAsync(SeasonalChartSettings settings)
        {
            return AsyncHelper.Async(() => Context.SeasonalPlotDataPoints(
                                                          settings.SelectionId,
                                                          settings.StartDate,
                                                          settings.EndDate,
                                                          CurrentCultureName,
                                                          string.Join(",", settings.SamplePoints),
                                                          string.Join(",", settings.Variables),
                                                          (int)settings.Period,
                                                          settings.SummaryFunction,
                                                          settings.AggregateCycles,
                                                          (int)settings.SplitBy)
                                .Select(x => new SeasonalDataPoint
                                {
                                    Name = x.Name,
                                    XValue = x.xValue,
                                    YValue = x.yValue,
                                    Order = x.Order
                                }));
        }

        /// <summary>
        /// Seasonal drill-down with the same connection, timeout, paging and row-copy steps as the
        /// line overload, filtering only by sample points and variables. The period, summary
        /// function, cycle aggregation and split settings that GetSeasonalDataAsync sends are not
        /// sent here.
        /// </summary>
        public Task<IEnumerable<ICollection<object>>> GetDataAsync(SeasonalChartSettings settings, Int32 selectionId, Int32 startRow, Int32 maxRows)
        {
            return AsyncHelper.Async<IEnumerable<ICollection<object>>>(() =>
            {
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    connection.Open();

                    using (SqlCommand command = new SqlCommand("dbo.usp_TableBuilder_SelectionListBase_SeasonalGraphDrillDown", connection))
                    {
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandTimeout = 600;
                        command.Parameters.AddWithValue("plObjectID", selectionId);
                        command.Parameters.AddWithValue("sCultureCode", CurrentCultureName);
                        command.Parameters.AddWithValue("plStartRow", startRow);
                        command.Parameters.AddWithValue("plMaxRows", maxRows);
                        command.Parameters.AddWithValue("dtFrom", settings.StartDate.HasValue ? settings.StartDate.Value : (object)DBNull.Value);
                        command.Parameters.AddWithValue("dtTo", settings.EndDate.HasValue ? settings.EndDate.Value : (object)DBNull.Value);
                        command.Parameters.AddWithValue("sSamplePointIDs", string.Join(',', settings.SamplePoints));
                        command.Parameters.AddWithValue("sVariableIDs", string.Join(',', settings.Variables));

                        List<ICollection<Object>> result = new List<ICollection<Object>>();
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            var fieldCount = reader.FieldCount;

                            while (reader.Read())
                            {
                                object[] row = new object[fieldCount];
                                reader.GetValues(row);
                                result.Add(row);
                            }

                            return result;
                        }

                    }
                }
            });
        }

        /// <summary>
        /// YIds are joined like the other id lists: ids 2 and 6 become "2,6". GraphSubType and
        /// SeriesRange are sent as int values along with SummaryFunction. The projection into
        /// CrossSectionDataPoint is deferred until the caller enumerates the result.
        /// </summary>
        public Task<IEnumerable<CrossSectionDataPoint>> GetCrossSectionDataAsync(CrossSectionChartSettings settings)
        {
            return AsyncHelper.Async(() => Context.CrossSectionPlotDataPoints(settings.SelectionId,
                                                                              settings.StartDate,
                                                                              settings.EndDate,
                                                                              CurrentCultureName,
                                                                              string.Join(",", settings.SamplePoints),
                                                                              string.Join(",", settings.Variables),
                                                                              string.Join(",", settings.YIds),
                                                                              (int)settings.GraphSubType,
                                                                              (int)settings.SeriesRange,
                                                                              settings.SummaryFunction)
                    .Select(x => new CrossSectionDataPoint
                    {
                        Name = x.Name,
                        XValue = x.xValue,
                        YValue = x.yValue,
                        Order = x.Order
                    }));
        }

        /// <summary>
        /// Cross-section drill-down: it adds the joined YIds list and the GraphSubType int to the
        /// usual drill-down parameters. GetCrossSectionDataAsync sends the same GraphSubType value,
        /// so both reads use the same sub-type. SeriesRange and SummaryFunction are sent only by
        /// that chart method.
        /// </summary>
        public Task<IEnumerable<ICollection<Object>>> GetDataAsync(CrossSectionChartSettings settings, Int32 selectionId, Int32 startRow, Int32 maxRows)
        {
            return AsyncHelper.Async<IEnumerable<ICollection<object>>>(() =>
            {
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    connection.Open();

                    using (SqlCommand command = new SqlCommand("dbo.usp_TableBuilder_SelectionListBase_CrossSectionGraphDrillDown", connection))
                    {
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandTimeout = 600;
                        command.Parameters.AddWithValue("plObjectID", selectionId);
                        command.Parameters.AddWithValue("sCultureCode", CurrentCultureName);
                        command.Parameters.AddWithValue("plStartRow", startRow);
                        command.Parameters.AddWithValue("plMaxRows", maxRows);
                        command.Parameters.AddWithValue("dtFrom", settings.StartDate.HasValue ? settings.StartDate.Value : (object)DBNull.Value);
                        command.Parameters.AddWithValue("dtTo", settings.EndDate.HasValue ? settings.EndDate.Value : (object)DBNull.Value);
                        command.Parameters.AddWithValue("sSamplePointIDs", string.Join(',', settings.SamplePoints));
                        command.Parameters.AddWithValue("sVariableIDs", string.Join(',', settings.Variables));
                        command.Parameters.AddWithValue("psYAxisIds", string.Join(',', settings.YIds));
                        command.Parameters.AddWithValue("plYAxisType", (int)settings.GraphSubType);

                        List<ICollection<Object>> result = new List<ICollection<Object>>();
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            var fieldCount = reader.FieldCount;

                            while (reader.Read())
                            {
                                object[] row = new object[fieldCount];
                                reader.GetValues(row);
                                result.Add(row);
                            }

                            return result;
                        }

                    }
                }
            });
        }

        /// <summary>
        /// Scatter drill-down. Unlike GetScatterDataAsync it takes X and Y with First and Last,
        /// which throw InvalidOperationException when Variables is empty, so at least one variable
        /// id is required. With a single id, X and Y are the same variable.
        /// </summary>
        public Task<IEnumerable<ICollection<object>>> GetDataAsync(ScatterChartSettings settings, Int32 selectionId, Int32 startRow, Int32 maxRows)
        {
            return AsyncHelper.Async<IEnumerable<ICollection<object>>>(() =>
            {
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    connection.Open();

                    using (SqlCommand command = new SqlCommand("dbo.usp_TableBuilder_SelectionListBase_ScatterGraphDrillDown", connection))
                    {
                        command.CommandType = CommandType.StoredProcedure;
                        command.CommandTimeout = 600;
                        command.Parameters.AddWithValue("plObjectID", selectionId);
                        command.Parameters.AddWithValue("sCultureCode", CurrentCultureName);
                        command.Parameters.AddWithValue("plStartRow", startRow);
                        command.Parameters.AddWithValue("plMaxRows", maxRows);
                        command.Parameters.AddWithValue("dtFrom", settings.StartDate.HasValue ? settings.StartDate.Value : (object)DBNull.Value);
                        command.Parameters.AddWithValue("dtTo", settings.EndDate.HasValue ? settings.EndDate.Value : (object)DBNull.Value);
                        command.Parameters.AddWithValue("samplePointIDs", string.Join(',', settings.SamplePoints));
                        command.Parameters.AddWithValue("xVariableId", settings.Variables.First());
                        command.Parameters.AddWithValue("yVariableId", settings.Variables.Last());
                        command.Parameters.AddWithValue("matchTime", settings.MatchTime);
                        command.Parameters.AddWithValue("matchSamplePoint", settings.MatchSamplePoint);
                        command.Parameters.AddWithValue("matchDataSource", settings.MatchDataSource);
                        command.Parameters.AddWithValue("matchSampleType", settings.MatchSampleType);
                        command.Parameters.AddWithValue("matchSampleRef", settings.MatchSampleRef);
                        command.Parameters.AddWithValue("matchLabRef", settings.MatchLabRef);
                        command.Parameters.AddWithValue("matchCoordinates", settings.MatchCoordinates);
                        // Unset source and sample type filters are sent as SQL NULL through
                        // DBNull.Value, the same way as the dates.
                        command.Parameters.AddWithValue("xDataSource", settings.XDataSource.HasValue ? settings.XDataSource.Value : (object)DBNull.Value);
                        command.Parameters.AddWithValue("xSampleType", settings.XSampleType.HasValue ? settings.XSampleType.Value : (object)DBNull.Value);
                        command.Parameters.AddWithValue("yDataSource", settings.YDataSource.HasValue ? settings.YDataSource.Value : (object)DBNull.Value);
                        command.Parameters.AddWithValue("ySampleType", settings.YSampleType.HasValue ? settings.YSampleType.Value : (object)DBNull.Value);

                        // Same row copy as the other drill-down overloads: a new array for each
                        // row, sized to the first result set's field count.
                        List<ICollection<Object>> result = new List<ICollection<Object>>();
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            var fieldCount = reader.FieldCount;

                            while (reader.Read())
                            {
                                object[] row = new object[fieldCount];
                                reader.GetValues(row);
                                result.Add(row);
                            }

                            return result;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Maps each row of the summary JSON procedure to a SummaryChartDataPoint with the series
        /// colour, name, id, decimal places and JSON data. The data is filtered by sample points,
        /// variables, sources and sites, and SummaryFunction, Category and Series are passed
        /// through to the procedure. No culture name is sent, and the projection is deferred until
        /// enumeration.
        /// </summary>
        public Task<IEnumerable<SummaryChartDataPoint>> GetSummaryDataAsync(SummaryChartSettings settings)
        {
            return AsyncHelper.Async(() => Context.usp_Graphing_FilteredDataSummary_Json(
                                     settings.SelectionId,
                                     settings.StartDate,
                                     settings.EndDate,
                                     string.Join(",", settings.SamplePoints),
                                     string.Join(",", settings.Variables),
                                     string.Join(",", settings.Sources),
                                     string.Join(",", settings.Sites),
                                     settings.SummaryFunction,
                                     settings.Category,
                                     settings.Series).Select(x => new SummaryChartDataPoint
                                     {
                                         Colour = x.SeriesColour,
                                         DecimalPlaces = x.DecimalPlaces,
                                         Name = x.SeriesName,
                                         SeriesId = x.SeriesID,
                                         JSONData = x.JSONData
                                     }));
        }

        /// <summary>
        /// Same mapping and deferred projection as GetSummaryDataAsync, but through the time-series
        /// bar chart procedure. It receives the same arguments except sources and sites, so the
        /// Sources and Sites in settings do not affect this result.
        /// </summary>
        public Task<IEnumerable<SummaryChartDataPoint>> GetTimeSeriesSummaryDataAsync(SummaryChartSettings settings)
        {
            return AsyncHelper.Async(() => Context.usp_Graphing_BarChart_TimeSeries(
                                     settings.SelectionId,
                                     settings.StartDate,
                                     settings.EndDate,
                                     string.Join(",", settings.SamplePoints),
                                     string.Join(",", settings.Variables),
                                     settings.SummaryFunction,
                                     settings.Category,
                                     settings.Series).Select(x => new SummaryChartDataPoint
                                     {
                                         Colour = x.SeriesColour,
                                         DecimalPlaces = x.DecimalPlaces,
                                         Name = x.SeriesName,
                                         SeriesId = x.SeriesID,
                                         JSONData = x.JSONData
                                     }));
        }
    }
}

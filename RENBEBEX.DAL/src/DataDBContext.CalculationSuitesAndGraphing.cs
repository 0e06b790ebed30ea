/*
 * Maps calculation suite maintenance and the reads behind charts and data widgets onto SQL Server
 * stored procedures, as part of the shared DbContext. Write operations run through
 * Database.ExecuteSqlRaw, and reads run FromSqlRaw against DbSets whose entity types mirror each
 * procedure's result columns. Parameters are bound in one of two ways: positional @p0..@pN
 * placeholders, which EF fills from the raw argument values in order, or named SqlParameter
 * objects built by CreateSqlParameter, whose names must match the placeholders in the command
 * text. Most reads call ToList, so the procedure has finished and its rows are in memory before
 * the method returns.
 */
using RENBEBEX.DAL.Entities.Dashboards;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Calculations;
using RENBEBEX.DAL.Results.Charting;
using RENBEBEX.DAL.Results.Dashboards;
using RENBEBEX.DAL.Results.Objects;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Data;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        public void AddCalculationGroupForCalculationSuite(int calculationSuiteId, int calculationGroupId)
        {
            Database.ExecuteSqlRaw("dbo.sp_AddCalcSuiteCalcGroupLink @p0, @p1", calculationSuiteId, calculationGroupId);
        }

        /// <summary>
        /// Mirrors the add method with the same positional order of suite id then group id. Nothing
        /// is returned, so the caller gets no signal about whether a link was actually removed.
        /// </summary>
        public void RemoveCalculationGroupForCalculationSuite(int calculationSuiteId, int calculationGroupId)
        {
            Database.ExecuteSqlRaw("dbo.sp_RemoveCalcSuiteCalcGroupLink @p0, @p1", calculationSuiteId, calculationGroupId);
        }

        /// <summary>
        /// Returns the suite id that the procedure leaves in the input-output parameter, not the id
        /// passed in, so callers should use the return value afterwards. The value is only read
        /// after ExecuteSqlRaw completes, and the int cast expects the procedure to have left an
        /// integer in it.
        /// </summary>
        public int SaveCalculationSuite(int id, string name, UpdateUserId updateUserId, string comment)
        {
            SqlParameter calculationSuiteId = CreateSqlParameter("@plCalcSuiteID", id);
            // Marking the parameter InputOutput lets one parameter carry the caller's id in and
            // the procedure's id back out. Left as plain input, Value would still hold the
            // original id after the call.
            calculationSuiteId.Direction = ParameterDirection.InputOutput;

            // Name and comment are sent as NVarChar so Unicode text reaches the procedure
            // unchanged.
            SqlParameter calcSuiteName = CreateSqlParameter("@psName", name, SqlDbType.NVarChar);
            SqlParameter userId = CreateSqlParameter("@plUpdateUserID", (int)updateUserId);
            SqlParameter calcSuiteComment = CreateSqlParameter("@psComment", comment, SqlDbType.NVarChar);

            Database.ExecuteSqlRaw(
                "dbo.sp_SaveCalcSuite @plCalcSuiteId OUT, @psName, @plUpdateUserID, @psComment",
                calculationSuiteId,
                calcSuiteName,
                userId,
                calcSuiteComment
            );

            // SqlClient writes output values back into the parameter object once the command has
            // run, which is why the same object that carried the id in is read here.
            return (int)calculationSuiteId.Value;
        }

        /// <summary>
        /// Deletes a suite by handing the id, user and status to the procedure; what the deletion
        /// does with the status is decided inside the procedure.
        /// </summary>
        public void RemoveCalculationSuite(int calculationSuiteId, UpdateUserId updateUserId, int statusId)
        {
            // These parameter names carry no @ prefix, while the command text refers to
            // @plCalcSuiteID and so on; SqlClient matches a SqlParameter named without the prefix
            // to the prefixed placeholder.
            SqlParameter id = CreateSqlParameter("plCalcSuiteID", calculationSuiteId);
            SqlParameter userId = CreateSqlParameter("plUpdateUserID", (int)updateUserId);
            // The status goes out as TinyInt, so statusId has to lie within 0 to 255 for the value
            // to convert.
            SqlParameter status = CreateSqlParameter("plStatusID", statusId, SqlDbType.TinyInt);

            Database.ExecuteSqlRaw("dbo.sp_DeleteCalcSuite @plCalcSuiteID, @plUpdateUserID, @plStatusID", id, userId, status);
        }

        /// <summary>
        /// Registers the calculation suite result shapes as keyless entity types so procedure rows
        /// can be materialised into them. Keyless types are not change-tracked and cannot be saved
        /// through SaveChanges; they only serve as query targets.
        /// </summary>
        private void BuildCalculationSuitesModel(ModelBuilder modelBuilder)
        {
            #region Models

            // The same registration is made for each of the five result types in turn.
            modelBuilder.Entity<CalculationSuiteListResult>().HasNoKey();
            modelBuilder.Entity<CalculationSuiteGeneralCalculationResult>().HasNoKey();
            modelBuilder.Entity<CalculationSuiteAggregateResult>().HasNoKey();
            modelBuilder.Entity<CalculationSuiteCalculationGroupResult>().HasNoKey();
            modelBuilder.Entity<CalculationSuiteTranslationResult>().HasNoKey();

            #endregion
        }

        /// <summary>
        /// The following DbSets only act as roots for FromSqlRaw calls to the graphing procedures;
        /// each set's entity type must match the columns its procedure returns.
        /// </summary>
        public DbSet<usp_Graphing_FilteredDataPoints_Summary_Json_Result> GraphingFilteredDataPointsSummary { get; set; }

        public DbSet<usp_Graphing_FilteredDataPoints_Result> GraphingFilteredDataPoints { get; set; }

        public DbSet<usp_Graphing_FilteredDataPoints_Json_Result> GraphingFilteredDataPointsJson { get; set; }

        public DbSet<usp_Graphing_FilteredDataSummary_Json_Result> GraphingFilteredDataSummaryJson { get; set; }

        public DbSet<GetPolarDataPointResult> GraphingPolarDataPoint { get; set; }
        public DbSet<ScatterDataPointResult> ScatterDataPoint { get; set; }
        public DbSet<SeasonalDataPointResult> SeasonalDataPoint { get; set; }
        public DbSet<CrossSectionDataPointResult> CrossSectionDataPoint { get; set; }
        /// <summary>
        /// The wind rose result type lives in the SprocResults namespace rather than the imported
        /// result namespaces, hence the qualified name.
        /// </summary>
        public DbSet<SprocResults.usp_Graphing_WindRose_DataPoint_Result> WindRoseDataPoint { get; set; }

        /// <summary>
        /// Builds named parameters for the eleven inputs and runs the summary procedure once,
        /// returning the rows as a list. Identifier filters arrive as strings and go to the
        /// procedure unparsed, as NVarChar, so splitting them is left to the procedure.
        /// </summary>
        public IEnumerable<usp_Graphing_FilteredDataPoints_Summary_Json_Result> GraphingFilteredDataPointsSummaryJson(int selectionId, DateTime? dtFrom,
            DateTime? dtTo, string? sSamplePointIDs, string? sVariableIDs, string? dataSourceIds, string? siteIds, string? summaryFunction,
            string? summaryPeriod, string? cultureName, int splitBy)
        {
            // CreateSqlParameter is called without an explicit type for ints, while the dates,
            // strings and page number below are given their SqlDbType explicitly.
            SqlParameter pSelectionId = CreateSqlParameter("SelectionID", selectionId);
            SqlParameter pDateFrom = CreateSqlParameter("dtFrom", dtFrom, SqlDbType.DateTime);
            SqlParameter pDateTo = CreateSqlParameter("dtTo", dtTo, SqlDbType.DateTime);
            SqlParameter pSamplePointIds = CreateSqlParameter("sSamplePointIDs", sSamplePointIDs, SqlDbType.NVarChar);
            SqlParameter pVariableIds = CreateSqlParameter("sVariableIDs", sVariableIDs, SqlDbType.NVarChar);

            SqlParameter pSourceIds = CreateSqlParameter("sSourceIDs", dataSourceIds, SqlDbType.NVarChar);
            SqlParameter pSiteIds = CreateSqlParameter("sSiteIDs", siteIds, SqlDbType.NVarChar);
            SqlParameter pSummaryFunction = CreateSqlParameter("summaryFunction", summaryFunction, SqlDbType.NVarChar);
            SqlParameter pSummaryPeriod = CreateSqlParameter("summaryPeriod", summaryPeriod, SqlDbType.NVarChar);
            SqlParameter pCulture = CreateSqlParameter("sCulture", cultureName, SqlDbType.NVarChar);

            SqlParameter pSplitBy = CreateSqlParameter("plSplitBy", splitBy);

            // The placeholders in the EXEC text feed the procedure's parameters positionally, so
            // their order must follow the procedure's declaration. The SqlParameter objects are
            // matched to placeholders by name, so the order of the C# arguments after the string
            // does not matter.
            return GraphingFilteredDataPointsSummary.FromSqlRaw(
                "dbo.usp_Graphing_FilteredDataPoints_Summary_Json @SelectionID, @dtFrom, @dtTo, @sSamplePointIDs, @sVariableIDs, @sSourceIDs, @sSiteIDs, @summaryFunction, @summaryPeriod, @sCulture, @plSplitBy",
                pSelectionId, pDateFrom, pDateTo, pSamplePointIds, pVariableIds, pSourceIds,
                pSiteIds, pSummaryFunction, pSummaryPeriod, pCulture, pSplitBy
            ).ToList();
        }

        /// <summary>
        /// Unlike its neighbours this method does not call ToList, so the procedure runs only when
        /// the caller enumerates the result, and again on each enumeration; the context must still
        /// be alive at that point. Stored-procedure SQL cannot be composed over, so adding LINQ
        /// operators before enumerating makes EF Core throw rather than translate them.
        /// </summary>
        public IEnumerable<usp_Graphing_FilteredDataPoints_Result> usp_Graphing_FilteredDataPoints(int selectionID, DateTime? dtFrom, DateTime? dtTo, 
            string? sSamplePointIDs, string? sVariableIDs, string? dataSourceIds, string? siteIds, string? orderField, string? orderDirection, 
            long? pageNumber, int? pageSize, string? sSecondarySamplePointIDs, string? sSecondaryVariableIDs, string? cultureCode)
        {
            SqlParameter pSelectionId = CreateSqlParameter("SelectionID", selectionID);
            SqlParameter pDateFrom = CreateSqlParameter("dtFrom", dtFrom, SqlDbType.DateTime);
            SqlParameter pDateTo = CreateSqlParameter("dtTo", dtTo, SqlDbType.DateTime);
            SqlParameter pSamplePointIds= CreateSqlParameter("sSamplePointIDs", sSamplePointIDs, SqlDbType.NVarChar);
            SqlParameter pVariableIds= CreateSqlParameter("sVariableIDs", sVariableIDs, SqlDbType.NVarChar);

            SqlParameter pSourceIds = CreateSqlParameter("sSourceIDs", dataSourceIds, SqlDbType.NVarChar);
            SqlParameter pSiteIds = CreateSqlParameter("sSiteIDs", siteIds, SqlDbType.NVarChar);
            SqlParameter pOrderField = CreateSqlParameter("orderField", orderField, SqlDbType.NVarChar);
            SqlParameter pOrderDirection = CreateSqlParameter("orderDirection", orderDirection, SqlDbType.NVarChar);
            // The page number is declared BigInt to carry the long argument, while pageSize is
            // left to CreateSqlParameter's default for int.
            SqlParameter pPageNumber = CreateSqlParameter("pageNumber", pageNumber, SqlDbType.BigInt);

            SqlParameter pPageSize = CreateSqlParameter("pageSize", pageSize);
            SqlParameter pSecondarySamplePointIds = CreateSqlParameter("sSecondarySamplePointIDs", sSecondarySamplePointIDs, SqlDbType.NVarChar);
            SqlParameter pSecondaryVariableIds = CreateSqlParameter("sSecondaryVariableIDs", sSecondaryVariableIDs, SqlDbType.NVarChar);
            SqlParameter pCultureCode = CreateSqlParameter("cultureCode", cultureCode, SqlDbType.NVarChar);

            // The command text is joined from two literals; the first ends with a comma and the
            // second begins with @sSourceIDs, so the joined text still separates the parameters.
            return GraphingFilteredDataPoints.FromSqlRaw(
                "dbo.usp_Graphing_FilteredDataPoints @SelectionID, @dtFrom, @dtTo, @sSamplePointIDs, @sVariableIDs," +
                "@sSourceIDs, @sSiteIDs, @orderField, @orderDirection, @pageNumber, @pageSize, @sSecondarySamplePointIDs, @sSecondaryVariableIDs, @cultureCode",
                pSelectionId, pDateFrom, pDateTo, pSamplePointIds, pVariableIds, pSourceIds, pSiteIds, pOrderField, pOrderDirection, pPageNumber, pPageSize,
                pSecondarySamplePointIds, pSecondaryVariableIds, pCultureCode);
        }

        /// <summary>
        /// Uses the same filter set as the summary call without the summary function and period,
        /// and returns the rows already materialised.
        /// </summary>
        public IEnumerable<usp_Graphing_FilteredDataPoints_Json_Result> usp_Graphing_FilteredDataPoints_Json(int selectionID, DateTime? dtFrom, 
            DateTime? dtTo, string? sSamplePointIDs, string? sVariableIDs, string? dataSourceIds, string? siteIds, string? cultureName, int splitBy)
        {
            SqlParameter pSelectionId = CreateSqlParameter("SelectionID", selectionID);
            SqlParameter pDateFrom = CreateSqlParameter("dtFrom", dtFrom, SqlDbType.DateTime);
            SqlParameter pDateTo = CreateSqlParameter("dtTo", dtTo, SqlDbType.DateTime);
            SqlParameter pSamplePointIds = CreateSqlParameter("sSamplePointIDs", sSamplePointIDs, SqlDbType.NVarChar);
            SqlParameter pVariableIds = CreateSqlParameter("sVariableIDs", sVariableIDs, SqlDbType.NVarChar);

            SqlParameter pSourceIds = CreateSqlParameter("sSourceIDs", dataSourceIds, SqlDbType.NVarChar);
            SqlParameter pSiteIds = CreateSqlParameter("sSiteIDs", siteIds, SqlDbType.NVarChar);
            SqlParameter pCulture = CreateSqlParameter("sCulture", cultureName, SqlDbType.NVarChar);

            SqlParameter pSplitBy = CreateSqlParameter("plSplitBy", splitBy);

            return GraphingFilteredDataPointsJson.FromSqlRaw(
                "dbo.usp_Graphing_FilteredDataPoints_Json @SelectionID, @dtFrom, @dtTo, @sSamplePointIDs, @sVariableIDs,@sSourceIDs, @sSiteIDs, @sCulture, @plSplitBy",
                pSelectionId, pDateFrom, pDateTo, pSamplePointIds, pVariableIds, pSourceIds, pSiteIds, pCulture, pSplitBy
            ).ToList();
        }

        public IEnumerable<usp_Graphing_FilteredDataSummary_Json_Result> usp_Graphing_FilteredDataSummary_Json(int? selectionID, DateTime? dtFrom,
            DateTime? dtTo, string? sSamplePointIDs, string? sVariableIDs, string? dataSourceIds, string? sSiteIds, string? sSummaryFunction, string? sCategory, string? sSeries)
        {
            SqlParameter pSelectionId = CreateSqlParameter("SelectionID", selectionID);
            SqlParameter pDateFrom = CreateSqlParameter("dtFrom", dtFrom, SqlDbType.DateTime);
            SqlParameter pDateTo = CreateSqlParameter("dtTo", dtTo, SqlDbType.DateTime);
            SqlParameter pSamplePointIds = CreateSqlParameter("sSamplePointIDs", sSamplePointIDs, SqlDbType.NVarChar);
            SqlParameter pVariableIds = CreateSqlParameter("sVariableIDs", sVariableIDs, SqlDbType.NVarChar);

            SqlParameter pSourceIds = CreateSqlParameter("sSourceIDs", dataSourceIds, SqlDbType.NVarChar);
            SqlParameter pSiteIds = CreateSqlParameter("sSiteIDs", sSiteIds, SqlDbType.NVarChar);
            SqlParameter pSummaryFunction = CreateSqlParameter("sSummaryFunction", sSummaryFunction, SqlDbType.NVarChar);
            SqlParameter pCategory = CreateSqlParameter("sCategory", sCategory, SqlDbType.NVarChar);
            SqlParameter pSeries = CreateSqlParameter("sSeries", sSeries, SqlDbType.NVarChar);

            return GraphingFilteredDataSummaryJson.FromSqlRaw(
                "dbo.usp_Graphing_FilteredDataSummary_Json @SelectionID, @dtFrom, @dtTo, @sSamplePointIDs, @sVariableIDs, @sSourceIDs, @sSiteIDs, @sSummaryFunction, @sCategory, @sSeries",
                pSelectionId, pDateFrom, pDateTo, pSamplePointIds, pVariableIds, pSourceIds, pSiteIds, pSummaryFunction, pCategory, pSeries
            ).ToList();
        }

        /// <summary>
        /// Reads through GraphingFilteredDataSummaryJson, so this procedure must return the same
        /// columns as the filtered data summary procedure. It takes no source or site filters.
        /// </summary>
        public IEnumerable<usp_Graphing_FilteredDataSummary_Json_Result> usp_Graphing_BarChart_TimeSeries(int? selectionID, DateTime? dtFrom,
            DateTime? dtTo, string? sSamplePointIDs, string? sVariableIDs, string? sSummaryFunction, string? sCategory, string? sSeries)
        {
            SqlParameter pSelectionId = CreateSqlParameter("SelectionID", selectionID);
            SqlParameter pDateFrom = CreateSqlParameter("dtFrom", dtFrom, SqlDbType.DateTime);
            SqlParameter pDateTo = CreateSqlParameter("dtTo", dtTo, SqlDbType.DateTime);
            SqlParameter pSamplePointIds = CreateSqlParameter("sSamplePointIDs", sSamplePointIDs, SqlDbType.NVarChar);
            SqlParameter pVariableIds = CreateSqlParameter("sVariableIDs", sVariableIDs, SqlDbType.NVarChar);

            SqlParameter pSummaryFunction = CreateSqlParameter("sSummaryFunction", sSummaryFunction, SqlDbType.NVarChar);
            SqlParameter pCategory = CreateSqlParameter("sCategory", sCategory, SqlDbType.NVarChar);
            SqlParameter pSeries = CreateSqlParameter("sSeries", sSeries, SqlDbType.NVarChar);

            return GraphingFilteredDataSummaryJson.FromSqlRaw(
                "dbo.usp_Graphing_BarChart_TimeSeries @SelectionID, @dtFrom, @dtTo, @sSamplePointIDs, @sVariableIDs,@sSummaryFunction, @sCategory, @sSeries",
                pSelectionId, pDateFrom, pDateTo, pSamplePointIds, pVariableIds, pSummaryFunction, pCategory, pSeries
            ).ToList();
        }

        #region Chart Procedures
        public IEnumerable<GetPolarDataPointResult> GetPolarDataPoints(int selectionId, DateTime? from, DateTime? to, int samplePointId, int variableId,
                int windDirectionSamplePointId, int windDirectionVariableId, int segments, decimal minRange, decimal maxRange, bool matchByTime,
                bool matchByDataSource, bool matchBySampleType)
        {
            return GraphingPolarDataPoint.FromSqlRaw("dbo.usp_Graphing_Polar_DataPoints @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12",
                selectionId, from, to, samplePointId, variableId, windDirectionSamplePointId, windDirectionVariableId, minRange, maxRange, 
                segments, matchByTime, matchByDataSource, matchBySampleType).ToList();
        }

        /// <summary>
        /// One row per wind speed band, its points pre-serialized in JSONData. The values go in the
        /// polar procedure's order (selection, dates, sample point, the two variables, speed range,
        /// segments); one sample point gives both the speed and the direction.
        /// </summary>
        public IEnumerable<SprocResults.usp_Graphing_WindRose_DataPoint_Result> usp_Graphing_WindRose_DataPoint(int selectionId, DateTime? dtFrom, DateTime? dtTo,
            int samplePointId, int windSpeedVariableId, int windDirectionVariableId, decimal minSpeed, decimal maxSpeed, int segments)
        {
            // The named parameters below follow the order given in the summary above; the
            // placeholder order in the command text is what ties them to the procedure's
            // parameters.
            SqlParameter pSelectionId = CreateSqlParameter("SelectionID", selectionId);
            SqlParameter pDateFrom = CreateSqlParameter("dtFrom", dtFrom, SqlDbType.DateTime);
            SqlParameter pDateTo = CreateSqlParameter("dtTo", dtTo, SqlDbType.DateTime);
            SqlParameter pSamplePointId = CreateSqlParameter("lSamplePointID", samplePointId);
            SqlParameter pWindSpeedVariableId = CreateSqlParameter("lWindSpeedVariableID", windSpeedVariableId);
            SqlParameter pWindDirectionVariableId = CreateSqlParameter("lWindDirectionVariableID", windDirectionVariableId);
            SqlParameter pMinSpeed = CreateSqlParameter("dMinSpeed", minSpeed);
            SqlParameter pMaxSpeed = CreateSqlParameter("dMaxSpeed", maxSpeed);
            SqlParameter pSegments = CreateSqlParameter("lSegments", segments);

            // ToList runs the procedure immediately; each returned row already holds its band's
            // points serialized, so no further shaping happens here.
            return WindRoseDataPoint.FromSqlRaw(
                "dbo.usp_Graphing_WindRose_DataPoint @SelectionID, @dtFrom, @dtTo, @lSamplePointID, @lWindSpeedVariableID, @lWindDirectionVariableID, @dMinSpeed, @dMaxSpeed, @lSegments",
                pSelectionId, pDateFrom, pDateTo, pSamplePointId, pWindSpeedVariableId, pWindDirectionVariableId, pMinSpeed, pMaxSpeed, pSegments
            ).ToList();
        }

        public IEnumerable<SeasonalDataPointResult> SeasonalPlotDataPoints(int selectionId, DateTime? from, DateTime? to, string culture,
            string samplePoints, string variables, int period, string summaryFunction, bool aggregateCycles, int splitBy)
        {
            return SeasonalDataPoint.FromSqlRaw("dbo.usp_Graphing_Seasonal_DataPoints @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9",
                selectionId, from, to, culture, samplePoints, variables, period, summaryFunction, aggregateCycles, splitBy).ToList();
        }

        public IEnumerable<CrossSectionDataPointResult> CrossSectionPlotDataPoints(int selectionId, DateTime? from, DateTime? to, string culture,
            string samplePoints, string variables, string yIds, int yAxisType, int seriesRange, string summaryFunction)
        {
            return CrossSectionDataPoint.FromSqlRaw("dbo.usp_Graphing_CrossSection_DataPoints @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9",
                selectionId, from, to, culture, samplePoints, variables, yIds, yAxisType, seriesRange, summaryFunction).ToList();
        }

        /// <summary>
        /// Retrieves scatter plot data points.
        /// </summary>
        /// <remarks>
        /// Stored procedure: [usp_Graphing_Scatter_DataPoints]
        /// </remarks>
        public IEnumerable<ScatterDataPointResult> ScatterPlotDataPoints(
            int selectionId,
            DateTime? from,
            DateTime? to,
            string samplePoints,
            int xVariable,
            int yVariable,
            int series,
            bool matchTime,
            bool matchSamplePoint,
            bool matchDataSource,
            bool matchSampleType,
            bool matchSampleRef,
            bool matchLabRef,
            bool matchCoordinates,
            int? xDataSource,
            int? xSampleType,
            int? yDataSource,
            int? ySampleType)
        {
            // The eighteen values fill @p0..@p17 in order, so adding or moving a match flag means
            // updating both the placeholder list and this argument list together. The nullable
            // data source and sample type ids close the list.
            return ScatterDataPoint
                .FromSqlRaw("dbo.usp_Graphing_Scatter_DataPoints @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17",
                    selectionId, from, to, samplePoints, xVariable, yVariable, series, matchTime, matchSamplePoint, matchDataSource, matchSampleType, matchSampleRef, matchLabRef, matchCoordinates,
                    xDataSource, xSampleType, yDataSource, ySampleType)
                .ToList();
        }

        public IEnumerable<usp_Graphing_FilteredDataPoints_Result> ScatterPlotPagedDataPoints(
            int selectionId,
            DateTime? from,
            DateTime? to,
            string samplePoints,
            int xVariable,
            int yVariable,
            bool matchTime,
            bool matchSamplePoint,
            bool matchDataSource,
            bool matchSampleType,
            bool matchSampleRef,
            bool matchLabRef,
            bool matchCoordinates,
            string orderColumn,
            string orderDirection,
            long pageNumber,
            int pageSize,
            string culture,
            int? xDataSource,
            int? xSampleType,
            int? yDataSource,
            int? ySampleType)
        {
            return GraphingFilteredDataPoints.FromSqlRaw(
                "dbo.usp_Graphing_Scatter_PagedDataPoints @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21",
                selectionId, from, to, samplePoints, xVariable, yVariable, matchTime, matchSamplePoint, matchDataSource, matchSampleType, matchSampleRef,
                matchLabRef, matchCoordinates, orderColumn, orderDirection, pageNumber, pageSize, culture, xDataSource, xSampleType, yDataSource, ySampleType
            ).ToList();
        }
        #endregion

        /// <summary>
        /// Data widget sets are queried below through widget procedures rather than LINQ over the
        /// tables.
        /// </summary>
        public DbSet<tblDataWidget> tblDataWidgets { get; set; }
        public DbSet<tblDataWidget_SecondaryAxis> tblDataWidget_SecondaryAxis { get; set; }
        public DbSet<tblDataWidget_Polar> tblDataWidget_Polars { get; set; }
        public DbSet<Entities.tblDataWidget_WindRose> tblDataWidget_WindRoses { get; set; }

        /// <summary>
        /// Serves only as the root for the threshold rule procedure call further down.
        /// </summary>
        public DbSet<DataWidgetThresholdRulesResult> DataWidgetThresholdRulesResult { get; set; }

        /// <summary>
        /// ToList runs the procedure before FirstOrDefault, because stored-procedure SQL cannot
        /// have FirstOrDefault composed into it; the first row is then picked in memory. When the
        /// procedure returns no rows the result is null.
        /// </summary>
        public tblDataWidget? GetDataWidget(int widgetId)
        {
            return tblDataWidgets.FromSqlRaw("dbo.usp_DataWidget_Load @p0", widgetId).ToList().FirstOrDefault();
        }

        /// <summary>
        /// Returns every widget the list procedure yields, already materialised.
        /// </summary>
        public IEnumerable<tblDataWidget> GetDataWidgets()
        {
            return tblDataWidgets.FromSqlRaw("dbo.usp_DataWidget_List").ToList();
        }

        public IEnumerable<tblDataWidget> GetDataWidgetsForSelection(int selectionId)
        {
            return tblDataWidgets.FromSqlRaw("dbo.usp_DataWidget_ListForSelection @p0", selectionId).ToList();
        }

        /// <summary>
        /// Saves a widget through nine positional values and returns the Id of the first row the
        /// procedure yields; the caller's dataWidgetId is not echoed back. The null-forgiving
        /// operator means the procedure is expected to return at least one row, since with none,
        /// reading Id throws.
        /// </summary>
        public int SaveDataWidget(int dataWidgetId, int selectionId, string? samplePoints, string? variables, string? sources, string? sites,
            DateTime? startDate, DateTime? endDate, UpdateUserId updateUserId)
        {
            return Ids.FromSqlRaw("dbo.usp_DataWidget_Save @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8",
                dataWidgetId, selectionId, samplePoints, variables, sources, sites, startDate, endDate, (int)updateUserId
            ).ToList().FirstOrDefault()!.Id;
        }

        /// <summary>
        /// ToList runs the procedure first, then Select projects each row to its threshold rule id
        /// in memory. The projection is lazy, so it is applied again each time the caller
        /// enumerates, though the procedure itself has already run only once.
        /// </summary>
        public IEnumerable<int> GetDataWidgetThresholdRules(int dataWidgetId)
        {
            return DataWidgetThresholdRulesResult.FromSqlRaw("dbo.usp_DataWidget_ListThresholdRules @p0", dataWidgetId).ToList().Select(x => x.lThresholdRuleId);
        }
    }
}

/*
 * Runs stored procedures on the database context to read and write measured data records and their
 * threshold breaches. Most read methods build typed parameters with CreateSqlParameter, run the
 * procedure through FromSqlRaw on one of the result-shaped DbSets below, and call ToList, so the
 * query has fully run before the method returns. Lookup, delete and save calls go through
 * Database.ExecuteSqlRaw instead, and the duplicate lookup and the save send a record id back
 * through an output parameter. Filtered variants add a comma-joined list of importance values to
 * the procedure's arguments. No state is kept between calls beyond the context itself.
 */
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Results;
using RENBEBEX.DAL.Results.Datums;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Data;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        /// <summary>
        /// Each of these sets gives a row shape for one or more procedure results read through
        /// FromSqlRaw below.
        /// </summary>
        public DbSet<usp_Data_ListBreachesForCalendar_Result> DataListBreachesForCalendar { get; set; }
        public DbSet<usp_Data_ListBreachesForCalendarAggregated_Result> DataListBreachesForCalendarAggregated { get; set; }
        public DbSet<usp_Data_ListBreachesPaged> DataListBreachesPaged { get; set; }
        public DbSet<usp_Data_GetBreachDetailsResult> DataGetBreachDetails { get; set; }
        public DbSet<usp_Data_ListWithCoordinates_Result> DataListWithCoordinates { get; set; }
        public DbSet<sproc_WEB_LoadDataHistory_Result> LoadDataHistory { get; set; }
        public DbSet<VariableValidationRulesResult> VariableValidationLimitsResults { get; set; }

        public IEnumerable<usp_Data_ListBreachesPaged> GetBreachedDataFilteredPaged(int thresholdId, DateTime date, int page, int size, string sort, string sCulture, int[] importances)
        {
            var plThresholdId = CreateSqlParameter("plThresholdId", thresholdId, SqlDbType.Int);
            var pdtDate = CreateSqlParameter("pdtDate", date, SqlDbType.DateTime);
            var plStartRow = CreateSqlParameter("plStartRow", page, SqlDbType.Int);
            var plMaxRows = CreateSqlParameter("plMaxRows", size, SqlDbType.Int);
            var psSortExpression = CreateSqlParameter("psSortExpression", sort, SqlDbType.NVarChar);
            var sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
            // Importances are sent as one text value, e.g. new[] { 1, 3, 5 } becomes "1,3,5". A
            // null array makes string.Join throw ArgumentNullException before any query runs.
            var psImportances = CreateSqlParameter("psImportances", string.Join(',', importances), SqlDbType.NVarChar);
            return DataListBreachesPaged.FromSqlRaw("dbo.usp_Data_ListBreachesFilteredPaged @plThresholdId, @pdtDate, @sCulture, @plStartRow, @plMaxRows, @psSortExpression, @psImportances", plThresholdId, pdtDate, plStartRow, plMaxRows, psSortExpression, sCultureParam, psImportances).ToList();
        }

        /// <summary>
        /// Same call pattern as the filtered paged query, but it adds a selection id and sends no
        /// importance list. The culture is named sCulture here.
        /// </summary>
        public IEnumerable<usp_Data_ListBreachesPaged> usp_Data_ListSelectedBreachesPaged(int selectionId, int thresholdId, DateTime date, int page, int size, string sort, string sCulture)
        {
            var plSelectionId = CreateSqlParameter("plSelectionId", selectionId, SqlDbType.Int);
            var plThresholdId = CreateSqlParameter("plThresholdId", thresholdId, SqlDbType.Int);
            var pdtDate = CreateSqlParameter("pdtDate", date, SqlDbType.DateTime);
            var plStartRow = CreateSqlParameter("plStartRow", page, SqlDbType.Int);
            var plMaxRows = CreateSqlParameter("plMaxRows", size, SqlDbType.Int);
            var psSortExpression = CreateSqlParameter("psSortExpression", sort, SqlDbType.NVarChar);
            var sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
            return DataListBreachesPaged.FromSqlRaw("dbo.usp_Data_ListSelectedBreachesPaged @plSelectionId, @plThresholdId, @pdtDate, @sCulture, @plStartRow, @plMaxRows, @psSortExpression", plSelectionId, plThresholdId, pdtDate, plStartRow, plMaxRows, psSortExpression, sCultureParam).ToList();
        }

        public IEnumerable<usp_Data_ListBreachesPaged> GetSelectedBreachesFilteredPaged(int selectionId, int thresholdId, DateTime date, long page, int size, string sort, string sCulture, int[] importances)
        {
            var plSelectionId = CreateSqlParameter("plSelectionId", selectionId, SqlDbType.Int);
            var plThresholdId = CreateSqlParameter("plThresholdId", thresholdId, SqlDbType.Int);
            var pdtDate = CreateSqlParameter("pdtDate", date, SqlDbType.DateTime);
            var plPage = CreateSqlParameter("plPage", page, SqlDbType.BigInt);
            var plPageLength = CreateSqlParameter("plPageLength", size, SqlDbType.Int);
            var psSortExpression = CreateSqlParameter("psSortExpression", sort, SqlDbType.NVarChar);
            var psCulture = CreateSqlParameter("psCulture", sCulture, SqlDbType.NVarChar);
            var psImportances = CreateSqlParameter("psImportances", string.Join(',', importances), SqlDbType.NVarChar);
            return DataListBreachesPaged.FromSqlRaw("dbo.usp_Data_ListSelectedBreachesFilteredPaged @plSelectionId, @plThresholdId, @pdtDate, @psCulture, @plPage, @plPageLength, @psSortExpression, @psImportances", plSelectionId, plThresholdId, pdtDate, plPage, plPageLength, psSortExpression, psCulture, psImportances).ToList();
        }

        public VariableValidationRulesResult GetVariableValidationRules(int samplePointId, int variableId, DateTime sampleDate, string culture)
        {
            // Every returned row is loaded and the first is kept. If the procedure returns no
            // rows, the method returns null, so callers must check for it.
            return VariableValidationLimitsResults
                .FromSqlRaw("dbo.usp_SamplePoint_VariableValidation @p0, @p1, @p2, @p3", culture, samplePointId, variableId, sampleDate)
                .ToList()
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns every detail row the procedure gives for one data id, rendered for the given
        /// culture.
        /// </summary>
        public IEnumerable<usp_Data_GetBreachDetailsResult> usp_Data_GetBreachDetails(long dataId, string sCulture)
        {
            var dataIdParam = CreateSqlParameter("dataId", dataId, SqlDbType.BigInt);
            var sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
            return DataGetBreachDetails.FromSqlRaw("dbo.usp_Data_GetBreachDetails @dataId, @sCulture",
                dataIdParam,
                sCultureParam).ToList();
        }

        /// <summary>
        /// Looks for an existing record matching all the given keys and location, and returns its
        /// id through the InputOutput parameter, which starts at 0.
        /// </summary>
        public long GetDuplicateDataId(int variableId, int samplePointId, int sourceId, DateTime startDate, DateTime endDate, int sampleTypeId, Double locationX, Double locationY, Double locationZ, int sampleRefId, int labRefId)
        {
            var plDataID = CreateSqlParameter("plDataId", 0, SqlDbType.BigInt);
            // Without an output direction, the id the procedure sets would never reach
            // plDataID.Value.
            plDataID.Direction = ParameterDirection.InputOutput;
            var plVariableId = CreateSqlParameter("plVariableId", variableId, SqlDbType.Int);
            var plSamplePointId = CreateSqlParameter("plSamplePointId", samplePointId, SqlDbType.Int);
            var plSourceId = CreateSqlParameter("plSourceId", sourceId, SqlDbType.Int);
            var pdtDate = CreateSqlParameter("pdtDate", startDate, SqlDbType.DateTime);
            var pdtEndDate = CreateSqlParameter("pdtEndDate", endDate, SqlDbType.DateTime);
            var plSampleTypeId = CreateSqlParameter("plSampleTypeId", sampleTypeId, SqlDbType.Int);
            var pdLocationX = CreateSqlParameter("pdLocationX", locationX, SqlDbType.Float);
            var pdLocationY = CreateSqlParameter("pdLocationY", locationY, SqlDbType.Float);
            var pdLocationZ = CreateSqlParameter("pdLocationZ", locationZ, SqlDbType.Float);
            var plSampleRefId = CreateSqlParameter("plSampleRefId", sampleRefId, SqlDbType.Int);
            var plLabRefId = CreateSqlParameter("plLabRefId", labRefId, SqlDbType.Int);
            // The SQL text lists @pdtEndDate after the three locations, not next to @pdtDate,
            // because the procedure reads its arguments by position.
            Database.ExecuteSqlRaw("dbo.sp_FindDataDuplicate " +
                "@plDataID OUT, @plVariableID, @plSamplePointID, @plSourceID, @pdtDate, @plSampleTypeID, @pdLocationX, @pdLocationY, @pdLocationZ, @pdtEndDate, @plSampleRefID, @plLabRefID",
                plDataID,
                plVariableId, plSamplePointId, plSourceId, pdtDate, plSampleTypeId, pdLocationX, pdLocationY, pdLocationZ, pdtEndDate, plSampleRefId, plLabRefId);
            // Read only after ExecuteSqlRaw has returned, when the output value has been copied
            // back. The unboxing cast needs a bigint value in the parameter.
            return (long)plDataID.Value;
        }

        /// <summary>
        /// The selection id may be null and is handed to CreateSqlParameter as is. The rows share
        /// the calendar result shape with the filtered variant below.
        /// </summary>
        public IEnumerable<usp_Data_ListBreachesForCalendar_Result> usp_Data_ListSelectedBreaches(int? plSelectionID, DateTime fromDate, DateTime toDate, string sCulture)
        {
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            var sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
            var pdtFromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            var pdtToDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);

            return DataListBreachesForCalendar.FromSqlRaw("dbo.usp_Data_ListSelectedBreaches @plSelectionID, @sCulture, @pdtFromDate, @pdtToDate",
                plSelectionIDParam,
                sCultureParam,
                pdtFromDateParam,
                pdtToDateParam).ToList();
        }

        /// <summary>
        /// Same as usp_Data_ListSelectedBreaches plus the comma-joined importance list, placed last
        /// in the procedure's argument order.
        /// </summary>
        public IEnumerable<usp_Data_ListBreachesForCalendar_Result> GetSelectedBreachesFiltered(int? selectionId, DateTime fromDate, DateTime toDate, int[] importances, string sCulture)
        {
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);
            var sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
            var pdtFromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            var pdtToDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
            var psImportancesParam = CreateSqlParameter("psImportances", string.Join(',', importances), SqlDbType.NVarChar);

            return DataListBreachesForCalendar.FromSqlRaw("dbo.usp_Data_ListSelectedBreachesFiltered @plSelectionID, @sCulture, @pdtFromDate, @pdtToDate, @psImportances", plSelectionIDParam, sCultureParam, pdtFromDateParam, pdtToDateParam, psImportancesParam).ToList();
        }

        /// <summary>
        /// Uses the aggregated calendar shape. Here the selection id is a non-nullable int, unlike
        /// the non-aggregated calendar queries.
        /// </summary>
        public IEnumerable<usp_Data_ListBreachesForCalendarAggregated_Result> usp_Data_ListSelectedBreachesAggregated(int selectionId, DateTime fromDate, DateTime toDate, string sCulture)
        {
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);
            var sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
            var pdtFromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            var pdtToDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);

            return DataListBreachesForCalendarAggregated.FromSqlRaw("dbo.usp_Data_ListSelectedBreachesAggregated @plSelectionID, @sCulture, @pdtFromDate, @pdtToDate",
                plSelectionIDParam,
                sCultureParam,
                pdtFromDateParam,
                pdtToDateParam).ToList();
        }

        /// <summary>
        /// Aggregated counterpart of GetSelectedBreachesFiltered: the same five arguments in the
        /// same order, read into the aggregated row shape.
        /// </summary>
        public IEnumerable<usp_Data_ListBreachesForCalendarAggregated_Result> GetSelectedBreachesAggregatedFiltered(int selectionId, DateTime fromDate, DateTime toDate, int[] importances, string sCulture)
        {
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);
            var sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
            var pdtFromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            var pdtToDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
            var psImportancesParam = CreateSqlParameter("psImportances", string.Join(',', importances), SqlDbType.NVarChar);

            return DataListBreachesForCalendarAggregated.FromSqlRaw("dbo.usp_Data_ListSelectedBreachesAggregatedFiltered @plSelectionID, @sCulture, @pdtFromDate, @pdtToDate, @psImportances",
                plSelectionIDParam,
                sCultureParam,
                pdtFromDateParam,
                pdtToDateParam,
                psImportancesParam).ToList();
        }

        public IEnumerable<usp_Data_ListWithCoordinates_Result> usp_Data_ListWithCoordinates(int? plSelectionId, string cultureCode)
        {
            return DataListWithCoordinates.FromSqlRaw("dbo.usp_Data_ListWithCoordinates @p0, @p1", plSelectionId, cultureCode).ToList();
        }

        /// <summary>
        /// Reads through the context's Data set, declared outside this file. The id is passed
        /// positionally, then the culture code.
        /// </summary>
        public IEnumerable<sproc_WEB_LoadData_Result> sproc_WEB_LoadData(long? plDataID, string cultureCode)
        {
            return Data.FromSqlRaw("dbo.sproc_WEB_LoadData @p0, @p1", plDataID, cultureCode).ToList();
        }

        /// <summary>
        /// Same positional pattern as sproc_WEB_LoadData, but it reads a history record id into the
        /// history result shape.
        /// </summary>
        public IEnumerable<sproc_WEB_LoadDataHistory_Result> sproc_WEB_LoadDataHistory(long? plDataHistoryID, string cultureCode)
        {
            return LoadDataHistory.FromSqlRaw("dbo.sproc_WEB_LoadDataHistory @p0, @p1", plDataHistoryID, cultureCode).ToList();
        }

        /// <summary>
        /// The UpdateUserId enum is cast to its int value before it is sent. The row count from
        /// ExecuteSqlRaw is discarded, so the method gives no sign of whether a row was deleted.
        /// </summary>
        public void sp_DeleteData(Int64 plDataID, UpdateUserId plUpdateUserID)
        {
            var plDataIDParam = CreateSqlParameter("plDataID", plDataID, SqlDbType.BigInt);
            var plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", (int)plUpdateUserID, SqlDbType.Int);
            Database.ExecuteSqlRaw("dbo.sp_DeleteData @plDataID, @plUpdateUserID", plDataIDParam, plUpdateUserIDParam);
        }

        public void sproc_WEB_Data_Save(
             SqlParameter plDataID,
             int? plVariableID,
             int? plSamplePointID,
             int? dataSourceId,
             DateTime? pdtDate,
             string psText,
             double? pdValue,
             string psTag,
             int? plBatchID,
             bool? pbChanged,
             string psComment,
             int? plSampleTypeID,
             UpdateUserId plUpdateUserID,
             double? pdLocationX,
             double? pdLocationY,
             double? pdLocationZ,
             DateTime? pdtEndDate,
             string psSampleRef,
             string psLabRef,
             double? pdLessThanMultiplier,
             int? pbUpdateIfDuplicate,
             bool? pbAutoValidation,
             DateTime? pdtAnalysis,
             double? pdDetectionLimit,
             string psTestMethod,
             double? pdUncertainty,
             string psDataQualifier,
             string psUDF1,
             string psUDF2,
             string psUDF3,
             string psUDF4,
             string psUDF5,
             string cultureCode)
        {
            var plVariableIDParam = CreateSqlParameter("plVariableID", plVariableID, SqlDbType.Int);
            var plSamplePointIDParam = CreateSqlParameter("plSamplePointID", plSamplePointID, SqlDbType.Int);
            var plSourceIDParam = CreateSqlParameter("plSourceID", dataSourceId, SqlDbType.Int);
            var pdtDateParam = CreateSqlParameter("pdtDate", pdtDate, SqlDbType.DateTime);
            var psTextParam = CreateSqlParameter("psText", psText, SqlDbType.NVarChar);
            var pdValueParam = CreateSqlParameter("pdValue", pdValue, SqlDbType.Float);
            var psTagParam = CreateSqlParameter("psTag", psTag, SqlDbType.NVarChar);
            var plBatchIDParam = CreateSqlParameter("plBatchID", plBatchID, SqlDbType.Int);
            var pbChangedParam = CreateSqlParameter("pbChanged", pbChanged, SqlDbType.Bit);
            var psCommentParam = CreateSqlParameter("psComment", psComment, SqlDbType.NVarChar);
            var plSampleTypeIDParam = CreateSqlParameter("plSampleTypeID", plSampleTypeID, SqlDbType.Int);
            // The enum is sent as its underlying int, as in sp_DeleteData.
            var plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", (int)plUpdateUserID, SqlDbType.Int);
            var pdLocationXParam = CreateSqlParameter("pdLocationX", pdLocationX, SqlDbType.Float);
            var pdLocationYParam = CreateSqlParameter("pdLocationY", pdLocationY, SqlDbType.Float);
            var pdLocationZParam = CreateSqlParameter("pdLocationZ", pdLocationZ, SqlDbType.Float);
            var pdtEndDateParam = CreateSqlParameter("pdtEndDate", pdtEndDate, SqlDbType.DateTime);
            var psSampleRefParam = CreateSqlParameter("psSampleRef", psSampleRef, SqlDbType.NVarChar);
            var psLabRefParam = CreateSqlParameter("psLabRef", psLabRef, SqlDbType.NVarChar);
            var pdLessThanMultiplierParam = CreateSqlParameter("pdLessThanMultiplier", pdLessThanMultiplier, SqlDbType.Float);
            // Although its name matches the bit flags, this value is typed and sent as an Int, not
            // a Bit.
            var pbUpdateIfDuplicateParam = CreateSqlParameter("pbUpdateIfDuplicate", pbUpdateIfDuplicate, SqlDbType.Int);
            var pbAutoValidationParam = CreateSqlParameter("pbAutoValidation", pbAutoValidation, SqlDbType.Bit);
            var pdtAnalysisParam = CreateSqlParameter("pdtAnalysis", pdtAnalysis, SqlDbType.DateTime);
            var pdDetectionLimitParam = CreateSqlParameter("pdDetectionLimit", pdDetectionLimit, SqlDbType.Float);
            var psTestMethodParam = CreateSqlParameter("psTestMethod", psTestMethod, SqlDbType.NVarChar);
            var pdUncertaintyParam = CreateSqlParameter("pdUncertainty", pdUncertainty, SqlDbType.Float);
            var psDataQualifierParam = CreateSqlParameter("psDataQualifier", psDataQualifier, SqlDbType.NVarChar);
            var psUDF1Param = CreateSqlParameter("psUDF1", psUDF1, SqlDbType.NVarChar);
            var psUDF2Param = CreateSqlParameter("psUDF2", psUDF2, SqlDbType.NVarChar);
            var psUDF3Param = CreateSqlParameter("psUDF3", psUDF3, SqlDbType.NVarChar);
            var psUDF4Param = CreateSqlParameter("psUDF4", psUDF4, SqlDbType.NVarChar);
            var psUDF5Param = CreateSqlParameter("psUDF5", psUDF5, SqlDbType.NVarChar);
            var cultureCodeParam = CreateSqlParameter("cultureCode", cultureCode, SqlDbType.NVarChar);
            // The text's parameter order must follow the procedure's declaration: the end date,
            // references and later fields come after the three locations, and cultureCode is last.
            // The argument list that follows only has to contain each named parameter once.
            Database.ExecuteSqlRaw("dbo.sproc_WEB_Data_Save @plDataID out, @plVariableID, @plSamplePointID, @plSourceID, @pdtDate, @psText, @pdValue, @psTag, @plBatchID, @pbChanged, @psComment, @plSampleTypeID,@plUpdateUserID, @pdLocationX,@pdLocationY, @pdLocationZ, @pdtEndDate, @psSampleRef, @psLabRef, @pdLessThanMultiplier, @pbUpdateIfDuplicate, @pbAutoValidation, @pdtAnalysis, @pdDetectionLimit, @psTestMethod, @pdUncertainty, @psDataQualifier, @psUDF1, @psUDF2, @psUDF3, @psUDF4, @psUDF5, @cultureCode",
                plDataID,
                plVariableIDParam,
                plSamplePointIDParam,
                plSourceIDParam,
                pdtDateParam,
                psTextParam,
                pdValueParam,
                psTagParam,
                plBatchIDParam,
                pbChangedParam,
                psCommentParam,
                plSampleTypeIDParam,
                plUpdateUserIDParam,
                pdLocationXParam, pdLocationYParam, pdLocationZParam,
                pdtEndDateParam, psSampleRefParam, psLabRefParam, pdLessThanMultiplierParam,
                pbUpdateIfDuplicateParam, pbAutoValidationParam, pdtAnalysisParam, pdDetectionLimitParam,
                psTestMethodParam, pdUncertaintyParam, psDataQualifierParam, psUDF1Param,
                psUDF2Param, psUDF3Param, psUDF4Param, psUDF5Param,
                cultureCodeParam);
        }
    }
}

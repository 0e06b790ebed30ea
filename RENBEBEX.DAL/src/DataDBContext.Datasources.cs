/*
 * Wraps SQL Server stored procedures for data sources, data source families, threshold breach
 * checks and breach calendars as methods on the EF Core context. Reads run a procedure through
 * FromSqlRaw on a result set and materialise the rows with ToList. Writes go through
 * Database.ExecuteSqlRaw. Arguments reach the procedures either as named SqlParameters built by
 * CreateSqlParameter or as plain values that EF Core binds to @p0, @p1 and so on in argument
 * order. The two save methods read the new or existing identity back from an InputOutput parameter
 * once the procedure has run. BuildDataSourcesModel marks the procedure result types as keyless so
 * EF can map unkeyed procedure output onto them.
 */
using System;
using System.Globalization;
using RENBEBEX.DAL.Results.DataSources;
using RENBEBEX.DAL.Entities.DataSources;
using RENBEBEX.DAL.Entities.Datums;
using RENBEBEX.DAL.Results.ActionCentre;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Selections;
using RENBEBEX.DAL.Results.Thresholds;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Enums;
using System.Data;
using System.Linq;
using System.Collections.Generic;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext
    {
        public IEnumerable<DataSourcesListResult> GetThresholdDataSources(int thresholdId)
        {
            return ListDataSourceResults.FromSqlRaw("dbo.usp_Threshold_ListSourcesSelected @p0", thresholdId).ToList();
        }

        public IEnumerable<DataSourcesListResult> ThresholdListDataSourcesUnselected(int? plThresholdID)
        {
            SqlParameter plThresholdIDParam = CreateSqlParameter("plThresholdID", plThresholdID, SqlDbType.Int);

            return ListDataSourceResults.FromSqlRaw("dbo.usp_Threshold_ListSourcesUnselected @plThresholdID", plThresholdIDParam).ToList();
        }

        public IEnumerable<DataSourcesListResult> GetDataSourceFamilyDataSources(int dataSourceFamilyId)
        {
            return ListDataSourceResults.FromSqlRaw("dbo.usp_Source_ListByFamily @p0", dataSourceFamilyId).ToList();
        }

        /// <summary>
        /// Returns association rows for a family rather than data source rows, using the
        /// ListAssociations result set.
        /// </summary>
        public IEnumerable<ListAssociationsResult> GetDataSourceFamilyAssociations(int dataSourceFamilyId)
        {
            return ListAssociations.FromSqlRaw("dbo.usp_SourceFamily_ListAssociations @p0", dataSourceFamilyId).ToList();
        }

        /// <summary>
        /// The culture string is sent as NVarChar, so the procedure can use it to choose localised
        /// text for each source.
        /// </summary>
        public IEnumerable<DataSourcesListResult> DataSourcesList(string psCulture)
        {
            SqlParameter psCultureParam = CreateSqlParameter("psCulture", psCulture, SqlDbType.NVarChar);

            return ListDataSourceResults.FromSqlRaw("dbo.usp_Lists_Sources @psCulture", psCultureParam).ToList();
        }

        /// <summary>
        /// The int status is declared as TinyInt, so only values from 0 to 255 fit the procedure's
        /// parameter type.
        /// </summary>
        public IEnumerable<DataSourcesListResult> DataSourcesListForStatus(int statusId)
        {
            SqlParameter paramStatusId = CreateSqlParameter("plStatusID", statusId, SqlDbType.TinyInt);

            return ListDataSourceResults.FromSqlRaw("dbo.usp_Source_ListForStatus @plStatusID", paramStatusId).ToList();
        }

        public IEnumerable<DataSourcesListResult> GetDataSourcesForUser(string culture, Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
        {
            return ListDataSourceResults.FromSqlRaw(
                "dbo.usp_Lists_SourcesForUser @p0, @p1, @p2, @p3, @p4",
                culture,
                userId,
                roleName,
                string.Join(",", userGroupIds),
                desktopUserId
            ).ToList();
        }

        /// <summary>
        /// Both parameters are named, so their order in the argument list does not matter. Only the
        /// placeholder order in the text fixes which procedure parameter each one fills. The
        /// nullable auto-import id can be passed as null.
        /// </summary>
        public IEnumerable<CheckDataSourceNameResult> CheckDataSourceName(string psCheck, int? plAutoImportID)
        {
            SqlParameter psCheckParam = CreateSqlParameter("psCheck", psCheck, SqlDbType.NVarChar);
            SqlParameter plAutoImportIDParam = CreateSqlParameter("plAutoImportID", plAutoImportID, SqlDbType.Int);

            return CheckDataSource.FromSqlRaw("dbo.usp_CheckName_Source @psCheck, @plAutoImportID", psCheckParam, plAutoImportIDParam).ToList();
        }

        /// <summary>
        /// UpdateUserId is cast to int because the procedure parameter is an Int. The status id
        /// again fits TinyInt, and nothing is returned.
        /// </summary>
        public void RemoveDataSource(int dataSourceId, UpdateUserId updateUserId, int statusId)
        {
            SqlParameter parDataSourceId = CreateSqlParameter("plSourceID", dataSourceId, SqlDbType.Int);
            SqlParameter parUpdateUserId = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            SqlParameter parStatusId = CreateSqlParameter("plStatusID", statusId, SqlDbType.TinyInt);

            Database.ExecuteSqlRaw("dbo.usp_Source_Delete @plSourceID, @plUpdateUserID, @plStatusID", parDataSourceId, parUpdateUserId, parStatusId);
        }

        /// <summary>
        /// Inserts or updates a data source and returns its id. The placeholder order in the text,
        /// with description last, has to follow the procedure's declared parameter order, not this
        /// method's signature.
        /// </summary>
        public int SaveDataSource(int? dataSourceId, string name, UpdateUserId updateUserId, int contactId, string description, string comment, string udf1, string udf2, string udf3, string udf4, string udf5, bool? showInMPField)
        {
            SqlParameter parDataSourceId = CreateSqlParameter("plSourceID", dataSourceId, SqlDbType.Int);
            // InputOutput, together with "out" after @plSourceID in the command text, lets the
            // procedure write the saved id back into this parameter. Dropping either one leaves
            // Value holding only what was sent in.
            parDataSourceId.Direction = ParameterDirection.InputOutput;
            SqlParameter parName = CreateSqlParameter("psName", name, SqlDbType.NVarChar);
            SqlParameter parUpdateUserId = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            SqlParameter parContactId = CreateSqlParameter("plContactID", contactId, SqlDbType.Int);
            SqlParameter parComment = CreateSqlParameter("psComment", comment, SqlDbType.NVarChar);
            SqlParameter parUDF1 = CreateSqlParameter("psUDF1", udf1, SqlDbType.NVarChar);
            SqlParameter parUDF2 = CreateSqlParameter("psUDF2", udf2, SqlDbType.NVarChar);
            SqlParameter parUDF3 = CreateSqlParameter("psUDF3", udf3, SqlDbType.NVarChar);
            SqlParameter parUDF4 = CreateSqlParameter("psUDF4", udf4, SqlDbType.NVarChar);
            SqlParameter parUDF5 = CreateSqlParameter("psUDF5", udf5, SqlDbType.NVarChar);
            SqlParameter parShowInMPField = CreateSqlParameter("pbShowInMPField", showInMPField, SqlDbType.Bit);
            SqlParameter parDescription = CreateSqlParameter("psDescription", description, SqlDbType.NVarChar);

            // ExecuteSqlRaw runs synchronously, so the output value is already set when the next
            // line reads it.
            Database.ExecuteSqlRaw("dbo.usp_Source_Save @plSourceID out, @psName, @plUpdateUserID, @plContactID, @psComment, @psUDF1, @psUDF2, @psUDF3, @psUDF4, @psUDF5, @pbShowInMPField, @psDescription",
                parDataSourceId, parName, parUpdateUserId, parContactId, parComment, parUDF1, parUDF2, parUDF3, parUDF4, parUDF5, parShowInMPField, parDescription);

            // Convert.ToInt32 with the invariant culture turns the boxed output value into an int.
            // For example, a boxed 42 written back by the procedure returns 42.
            return Convert.ToInt32(parDataSourceId.Value, CultureInfo.InvariantCulture);
        }

        public void AddDataSourceToDataSourceFamily(int dataSourceId, int dataSourceFamilyId, bool updateSelections, UpdateUserId updateUserId)
        {
            // Positional binding: @p0 is the source, @p1 the family, @p2 the updateSelections flag
            // sent as a bool, and @p3 the user id cast from the enum.
            Database.ExecuteSqlRaw("dbo.usp_SourceFamily_AddSource @p0, @p1, @p2, @p3", dataSourceId, dataSourceFamilyId, updateSelections, (int)updateUserId);
        }

        public void RemoveDataSourceFromDataSourceFamily(int dataSourceId, int dataSourceFamilyId, bool updateSelections, UpdateUserId updateUserId)
        {
            // Mirrors AddDataSourceToDataSourceFamily with the same argument order, but calls the
            // remove procedure.
            Database.ExecuteSqlRaw("dbo.usp_SourceFamily_RemoveSource @p0, @p1, @p2, @p3", dataSourceId, dataSourceFamilyId, updateSelections, (int)updateUserId);
        }

        public void RemoveDataSourceFamily(int dataSourceFamilyId, UpdateUserId plUpdateUserID, byte? plStatusID)
        {            
            // The enum is cast to int before binding, and the nullable status byte is passed
            // straight through as @p2.
            Database.ExecuteSqlRaw("dbo.usp_SourceFamily_Delete @p0, @p1, @p2", dataSourceFamilyId, (int)plUpdateUserID, plStatusID);
        }

        /// <summary>
        /// Saves a family and returns its id, which the procedure writes back into the same
        /// InputOutput parameter it received.
        /// </summary>
        public int DataSourceFamilySave(int dataSourceFamilyId, string psLongName, string psShortName, UpdateUserId plUpdateUserID, string psComment)
        {            
            SqlParameter parDataSourceFamilyId = CreateSqlParameter("plGroupID", dataSourceFamilyId, SqlDbType.Int);
            // As in SaveDataSource, the parameter has to be both InputOutput here and marked "out"
            // in the command text for the written id to come back.
            parDataSourceFamilyId.Direction = ParameterDirection.InputOutput;
            SqlParameter parLongName = CreateSqlParameter("psLongName", psLongName, SqlDbType.NVarChar);
            SqlParameter parShortName = CreateSqlParameter("psShortName", psShortName, SqlDbType.NVarChar);
            SqlParameter parUpdateUserId = CreateSqlParameter("plUpdateUserID", (int)plUpdateUserID, SqlDbType.Int);
            SqlParameter parComment = CreateSqlParameter("psComment", psComment, SqlDbType.NVarChar);
            Database.ExecuteSqlRaw("dbo.usp_SourceFamily_Save @plGroupID out, @psLongName, @psShortName, @plUpdateUserID, @psComment",
                parDataSourceFamilyId, parLongName, parShortName, parUpdateUserId, parComment);

            // The direct cast needs Value to be a boxed int exactly. Any other boxed type makes
            // the cast throw InvalidCastException.
            return (int)parDataSourceFamilyId.Value;
        }

        public IEnumerable<int> GetDataSourceFamiliesForSelection(int selectionId)
        {
            SqlParameter param = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);

            // ToList runs the procedure and buffers the rows. The following Select then projects
            // the family ids lazily from that in-memory list, so enumerating the result again does
            // not query the database.
            return SelectionDataSourceFamilyResults.FromSqlRaw("dbo.usp_SourceFamily_ListSelected @plSelectionID", param).ToList().Select(x => x.lSourceFamilyId);
        }

        public IEnumerable<int> SelectionDataSources(int? plSelectionID)
        {
            SqlParameter paramSelectionId = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);

            // Same pattern as GetDataSourceFamiliesForSelection: the procedure runs once when
            // ToList is called, and only the lSourceID column is handed back. The selection id may
            // be null.
            return SelectionDataSourceResult.FromSqlRaw("dbo.usp_Lists_Selection_Sources @plSelectionID", paramSelectionId).ToList().Select(x => x.lSourceID);
        }


        /// <summary>
        /// Declares each procedure result type as keyless, so EF Core can map rows without a
        /// primary key onto it and does not track those rows. A result type removed from this list
        /// would need a key from somewhere else before EF could map it.
        /// </summary>
        private void BuildDataSourcesModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .Entity<CheckDataSourceNameResult>()
                .HasNoKey();

            modelBuilder
                .Entity<DataSourceFamilyDataSourcesForUserWithStatus>()
                .HasNoKey();

            modelBuilder
                .Entity<DataSourceFamilyListResult>()
                .HasNoKey();

            modelBuilder
                .Entity<DataSourceFamilyLoadResult>()
                .HasNoKey();

            modelBuilder
                .Entity<DataSourceFamilyResult>()
                .HasNoKey();

            modelBuilder
                .Entity<DataSourceListSelectedResult>()
                .HasNoKey();

            modelBuilder
                .Entity<DataSourcesListResult>()
                .HasNoKey();

            modelBuilder
                .Entity<GetDataSourceFamilyWithStatusResult>()
                .HasNoKey();

            modelBuilder
                .Entity<GetDataSourceWithStatusResult>()
                .HasNoKey();
        }

        /// <summary>
        /// Result set used by ThresholdBreachCheckPendingData to map the rows from the pending-data
        /// check procedure.
        /// </summary>
        public DbSet<CheckPendingDataResult> CheckPendingData { get; set; }

        // resulsets for uSp calls
        public DbSet<BreachListPagedResult> BreachListPagedResults { get; set; } = null!;
        public DbSet<tblData> tblDatas { get; set; } = null!;
        public DbSet<DuplicateDatumResult> DuplicateData { get; set; } = null!;

        /// <summary>
        /// The data point id is a long, so it is sent as BigInt to avoid narrowing. The rows come
        /// back as threshold limit results.
        /// </summary>
        public IEnumerable<ThresholdLimitResult> GetDataPointThresholdLimits(long dataPointId)
        {
            SqlParameter dataPointIdParam = CreateSqlParameter("plDataID", dataPointId, SqlDbType.BigInt);

            return ThresholdLimits.FromSqlRaw("dbo.usp_Data_ComplianceLimits @plDataID", dataPointIdParam).ToList();
        }

        public IEnumerable<AuditHistoryResult> GetAuditHistoryData(long dataId)
        {
            return AuditHistory.FromSqlRaw("dbo.usp_Data_ListHistoryAudit @p0", dataId).ToList();
        }

        /// <summary>
        /// Sends one candidate reading, made of sample point, variable, source, sample type,
        /// qualifier, numeric value, original text and date, to the pending breach check and
        /// returns the rows it produces. Every argument may be null, so a caller can omit any of
        /// them.
        /// </summary>
        public IEnumerable<CheckPendingDataResult> ThresholdBreachCheckPendingData(
            int? samplePointId,
            int? variableId,
            int? dataSourceId,
            int? sampleTypeId,
            string dataQualifier,
            double? convertedValue,
            string originalValue,
            DateTime? date
        )
        {
            SqlParameter samplePointIdParam = CreateSqlParameter("plSamplePointID", samplePointId, SqlDbType.Int);
            SqlParameter variableIdParam = CreateSqlParameter("plVariableID", variableId, SqlDbType.Int);
            SqlParameter dataSourceIdParam = CreateSqlParameter("plSourceID", dataSourceId, SqlDbType.Int);
            SqlParameter sampleTypeIdParam = CreateSqlParameter("plSampleTypeID", sampleTypeId, SqlDbType.Int);
            SqlParameter dataQualifierParam = CreateSqlParameter("psDataQualifier", dataQualifier, SqlDbType.NVarChar);
            // The converted numeric value goes as Float and the original text as NVarChar, so the
            // procedure receives both forms of the reading.
            SqlParameter convertedValueParam = CreateSqlParameter("pdValue", convertedValue, SqlDbType.Float);
            SqlParameter originalValueParam = CreateSqlParameter("psText", originalValue, SqlDbType.NVarChar);
            // SqlDbType.DateTime is SQL Server's datetime type, which only holds dates from the
            // year 1753 onwards, so earlier DateTime values do not fit it.
            SqlParameter dateParam = CreateSqlParameter("pdtDate", date, SqlDbType.DateTime);

            return CheckPendingData.FromSqlRaw(
                "dbo.usp_ThresholdBreach_CheckPendingData @plSamplePointID, @plVariableID, @plSourceID, @plSampleTypeID, @psDataQualifier, @pdValue, @psText, @pdtDate", 
                samplePointIdParam, variableIdParam, dataSourceIdParam, sampleTypeIdParam, dataQualifierParam, convertedValueParam, originalValueParam, dateParam
            ).ToList();
        }

        /// <summary>
        /// Returns individual breaches between two dates for the calendar, filtered by the
        /// importance levels. The importance array is joined with commas: {1, 3} becomes "1,3", and
        /// an empty array becomes an empty string.
        /// </summary>
        public IEnumerable<usp_Data_ListBreachesForCalendar_Result> GetBreachesForCalendar(
            DateTime fromDate,
            DateTime toDate,
            string sCulture,
            int[] importances
        )
        {
            SqlParameter fromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            SqlParameter toDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
            SqlParameter cultureParam = CreateSqlParameter("psCulture", sCulture, SqlDbType.NVarChar);
            SqlParameter importancesParam = CreateSqlParameter("psImportances", string.Join(',', importances), SqlDbType.NVarChar);

            return DataListBreachesForCalendar.FromSqlRaw(
                "dbo.usp_Data_ListBreachesForCalendar @pdtFromDate, @pdtToDate, @psCulture, @psImportances", 
                fromDateParam, toDateParam, cultureParam, importancesParam
            ).ToList();
        }

        /// <summary>
        /// Takes the same inputs and sends the same parameters as GetBreachesForCalendar, but calls
        /// the aggregated procedure and maps its rows to the aggregated result type.
        /// </summary>
        public IEnumerable<usp_Data_ListBreachesForCalendarAggregated_Result> GetBreachesForCalendarAggregated(
            DateTime fromDate,
            DateTime toDate,
            string sCulture,
            int[] importances
        )
        {
            SqlParameter fromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            SqlParameter toDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
            SqlParameter cultureParam = CreateSqlParameter("psCulture", sCulture, SqlDbType.NVarChar);
            SqlParameter importancesParam = CreateSqlParameter("psImportances", string.Join(',', importances), SqlDbType.NVarChar);

            return DataListBreachesForCalendarAggregated.FromSqlRaw(
                "dbo.usp_Data_ListBreachesForCalendarAggregated @pdtFromDate, @pdtToDate, @psCulture, @psImportances", 
                fromDateParam, toDateParam, cultureParam, importancesParam
            ).ToList();
        }

        /// <summary>
        /// Obligation-scoped form of the breach calendar. The obligation id is the first
        /// placeholder, and the remaining parameters match the unscoped version.
        /// </summary>
        public IEnumerable<usp_Data_ListBreachesForCalendar_Result> GetBreachesForObligationCalendar(
            int obligationId,
            DateTime fromDate,
            DateTime toDate,
            string sCulture,
            int[] importances
        )
        {
            SqlParameter obligationIdParam = CreateSqlParameter("plObligationId", obligationId, SqlDbType.Int);
            SqlParameter fromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            SqlParameter toDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
            // Here the culture parameter is named "sCulture" rather than "psCulture", and it must
            // stay identical to the @sCulture placeholder in the text below, or the command will
            // reference an undeclared variable.
            SqlParameter cultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
            SqlParameter importancesParam = CreateSqlParameter("psImportances", string.Join(',', importances), SqlDbType.NVarChar);

            return DataListBreachesForCalendar.FromSqlRaw(
                "dbo.usp_Data_ListBreachesForObligationCalendar @plObligationId, @pdtFromDate, @pdtToDate, @sCulture, @psImportances", 
                obligationIdParam, fromDateParam, toDateParam, cultureParam, importancesParam
            ).ToList();
        }

        /// <summary>
        /// Aggregated counterpart of GetBreachesForObligationCalendar, with identical parameters
        /// and a different procedure and result type.
        /// </summary>
        public IEnumerable<usp_Data_ListBreachesForCalendarAggregated_Result> GetBreachesForObligationCalendarAggregated(
            int obligationId,
            DateTime fromDate,
            DateTime toDate,
            string sCulture,
            int[] importances
        )
        {
            SqlParameter obligationIdParam = CreateSqlParameter("plObligationId", obligationId, SqlDbType.Int);
            SqlParameter fromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            SqlParameter toDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
            SqlParameter cultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
            SqlParameter importancesParam = CreateSqlParameter("psImportances", string.Join(',', importances), SqlDbType.NVarChar);

            return DataListBreachesForCalendarAggregated.FromSqlRaw(
                "dbo.usp_Data_ListBreachesForObligationCalendarAggregated @plObligationId, @pdtFromDate, @pdtToDate, @sCulture, @psImportances", 
                obligationIdParam, fromDateParam, toDateParam, cultureParam, importancesParam
            ).ToList();
        }

        public IEnumerable<usp_Data_ListBreachesPaged> usp_Data_ListBreachesPaged(int thresholdId, DateTime date, int page, int size, string sort, string sCulture)
        {
            SqlParameter thresholdIdParam = CreateSqlParameter("plThresholdId", thresholdId, SqlDbType.Int);
            SqlParameter dateParam = CreateSqlParameter("pdtDate", date, SqlDbType.DateTime);
            SqlParameter pageParam = CreateSqlParameter("plStartRow", page, SqlDbType.Int);
            SqlParameter sizeParam = CreateSqlParameter("plMaxRows", size, SqlDbType.Int);
            SqlParameter sortParam = CreateSqlParameter("psSortExpression", sort, SqlDbType.NVarChar);
            SqlParameter cultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);

            // In the text, culture comes third, before the paging values, while the parameter
            // objects are listed in the same order. Because these are named parameters, the text
            // order alone decides which procedure parameter each value fills.
            return DataListBreachesPaged.FromSqlRaw(
                "dbo.usp_Data_ListBreachesPaged @plThresholdId, @pdtDate, @sCulture, @plStartRow, @plMaxRows, @psSortExpression",
                thresholdIdParam, dateParam, cultureParam, pageParam, sizeParam, sortParam
            ).ToList();
        }
    }
}

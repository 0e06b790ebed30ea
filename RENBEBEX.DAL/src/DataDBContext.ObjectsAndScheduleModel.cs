/*
 * Sets up the EF Core model for monitoring-schedule and visit-record query results and runs stored
 * procedures for object name checks, search, audit logging, restore, link removal, last-modified
 * lookups and object imports. BuildMonitoringSchedulesModel receives a ModelBuilder and registers
 * the result shapes that the raw SQL queries map their rows into. Most methods follow one of two
 * patterns. Reads call FromSqlRaw on a DbSet and materialize the rows with ToList. Writes call
 * Database.ExecuteSqlRaw with SqlParameters from CreateSqlParameter, and output parameters carry
 * generated ids back. Calls using @p0-style placeholders bind their plain arguments by position.
 */
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using RENBEBEX.DAL.Results.Objects;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Data;
using System.Linq.Expressions;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {

        # region Monitoring Schedules



        /// <summary>
        /// Marks each stored-procedure result shape as keyless so EF Core accepts it in the model
        /// without a primary key and reads its rows without change tracking. A type with no key
        /// that EF can find by convention would otherwise fail model validation.
        /// </summary>
        void BuildMonitoringSchedulesModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<HierarchicalAlertAttachmentResult>().HasNoKey();
            modelBuilder.Entity<HierarchicalAlertRecipientResult>().HasNoKey();
            modelBuilder.Entity<HierarchicalItemResult>().HasNoKey();
            modelBuilder.Entity<HierarchicalSamplePointResult>().HasNoKey();
            modelBuilder.Entity<HierarchicalSampleTemplateResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleAlertAttachmentResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleAlertRecipientResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleContactResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleDataSourceFamilyResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleDataSourceResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleFolderResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleForFolderResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleModeResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleSamplePointGroupResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleSamplePointResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleSamplePointStatusResult>().HasNoKey();        
            modelBuilder.Entity<MonitoringScheduleSampleTemplateExclusionResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleSampleTemplateInclusionResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleSampleTemplateResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleSampleTemplateUnselectedResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleSampleTypeUnselectedResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleSiteResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleVariableExclusionResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleVariableInclusionResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleVariableResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleVariableSuiteExclusionResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleVariableSuiteInclusionResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleVariableSuiteResult>().HasNoKey();     
            modelBuilder.Entity<MonitoringScheduleWithDeletedVisitsResult>().HasNoKey();
            modelBuilder.Entity<ParentMonitoringScheduleResult>().HasNoKey();        
            modelBuilder.Entity<MonitoringScheduleSampleTypeResult>().HasNoKey();
            modelBuilder.Entity<usp_MonitoringSchedule_ListBySelection_Result>().HasNoKey();
            modelBuilder.Entity<usp_Visit_thresholds_Result>().HasNoKey();
            modelBuilder.Entity<usp_VisitRecord_Details_Result>().HasNoKey();
            modelBuilder.Entity<usp_VisitRecord_ListCheckouts_Result>().HasNoKey();
            modelBuilder.Entity<VisitRecordFieldPercentageResult>().HasNoKey();
            modelBuilder.Entity<usp_VisitRecord_ListDocuments_Result>().HasNoKey();
            modelBuilder.Entity<usp_VisitRecord_ListForCalendar_Result>().HasNoKey();
            modelBuilder.Entity<usp_VisitRecord_ListSampleType_Result>().HasNoKey();
            modelBuilder.Entity<usp_VisitRecord_ListVariableOptions_Result>().HasNoKey();
            modelBuilder.Entity<VisitRecordAlertAttachmentResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordAlertRecipientResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordByDateRangeResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordContactResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordDataSourceFamilyResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordListDataSourceResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordMonitoringWindowResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordPredictionResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordIdResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordSamplePointGroupResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordSamplePointResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordSamplePointStatusResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordSampleTemplateExclusionResult>().HasNoKey();
            modelBuilder.Entity<usp_VisitRecord_ListBySelection_Result>().HasNoKey();
            modelBuilder.Entity<VisitRecordSampleTemplateResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordSampleTypeResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordSitesResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordVariableExclusionResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordVariableResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordVariableSuiteExclusionResult>().HasNoKey();
            modelBuilder.Entity<VisitRecordVariableSuiteResult>().HasNoKey();
            modelBuilder.Entity<MonitoringScheduleMaxSampleDelayResult>().HasNoKey();
            modelBuilder.Entity<usp_VisitRecord_Variables_Validation_Result>().HasNoKey();

            // These visit-record link tables use composite keys, so a row is unique only by the
            // combination of its columns. For example, one lVisitRecordID can appear with many
            // lSampleTypeID values in tblVisitRecord_QAQC. Two rows sharing all key columns would
            // clash in change tracking.
            modelBuilder.Entity<tblVisitRecord_QAQC>().HasKey(e => new { e.lVisitRecordID, e.lSampleTypeID  });
            modelBuilder.Entity<tblVisitRecord_SamplePoint>().HasKey(e => new { e.lVisitRecordID, e.lSamplePointID });
            modelBuilder.Entity<tblVisitRecord_TestCost>().HasKey(e => new { e.lVisitRecordID, e.lTestCostID });
            modelBuilder.Entity<tblVisitRecord_TestCostExclude>().HasKey(e => new { e.lVisitRecordID, e.lSamplePointID, e.lTestCostID, e.lSampleTypeID });
            modelBuilder.Entity<MonitoringScheduleHierarchyResult>().HasNoKey();
        }
        #endregion

        #region Objects

        /// <summary>
        /// These sets exist so that FromSqlRaw has a mapped type to shape each procedure's rows
        /// into. The methods below query them only through raw SQL.
        /// </summary>
        public DbSet<sp_CheckForName_Result> CheckForName { get; set; }
        public DbSet<usp_Search_NamesOnly_Result> SearchNames { get; set; }

        // Object Audit Log
        public DbSet<ObjectAuditActiveTypeResult> ObjectAuditActiveTypeResults { get; set; }
        public DbSet<ObjectAuditLogResult> ObjectAuditLogResults { get; set; }

        public DbSet<RestoreObjectResult> RestoreObjectResult { get; set; }

        public DbSet<LastModifiedResult> LastModifiedResult { get; set; }
        public DbSet<BooleanResult> Bools { get; set; }
        public DbSet<OrderedItemResult> OrderedItems { get; set; }
        public DbSet<EntityNamePairResult> EntityNamePairs { get; set; }
        public DbSet<ObjectImportResult> ObjectImports { get; set; }
        public DbSet<ObjectImportSaveLogResult> ObjectImportSaveResults { get; set; }

        public DbSet<CheckDeleteResult> CheckDelete { get; set; }

        /// <summary>
        /// Sends the name as a typed NVarChar parameter. ToList runs the procedure at once, so
        /// callers get a materialized list and EF never tries to compose further SQL on top of the
        /// procedure call.
        /// </summary>
        public IEnumerable<sp_CheckForName_Result> sp_CheckForName(string psName)
        {
            var psNameParameter = CreateSqlParameter("psName", psName, SqlDbType.NVarChar);
            return CheckForName.FromSqlRaw<sp_CheckForName_Result>("dbo.sp_CheckForName @psName", psNameParameter).ToList();
        }

        public IEnumerable<usp_Search_NamesOnly_Result> SearchNamesOnly(string name, int? userId, int? filterToObjectType, Guid gatewayUserId, string role, IEnumerable<Guid> userGroupIds)
        {
            // The value sent as @p2 is fixed to false for every call made through this method.
            bool admin = false;
            // Joins the group ids into one comma-separated string, because the procedure receives
            // the list as a single text argument. An empty sequence gives an empty string.
            var userGroups = string.Join(",", userGroupIds);

            // The seven arguments bind in order to @p0 through @p6. Their order must therefore
            // match the procedure's parameter order: name, userId, admin, filterToObjectType,
            // gatewayUserId, role, then userGroups.
            return SearchNames.FromSqlRaw(
                "dbo.usp_Search_NamesOnly @p0, @p1, @p2, @p3, @p4, @p5, @p6", 
                name, userId, admin, filterToObjectType, gatewayUserId, role, userGroups).ToList();
        }

        /// <summary>
        /// Writes one audit entry for an object and returns the new log entry id that the procedure
        /// writes into the output parameter. The parent, secondary object, column and old/new value
        /// fields are always sent as null from here.
        /// </summary>
        public int AddObjectLog(int objectTypeId, long objectId, int entryId, UpdateUserId userId)
        {
            var log = CreateSqlParameter("plObjectLogID", null, SqlDbType.Int);
            // An output direction, together with OUT in the SQL text, is what lets SqlClient copy
            // the procedure's value back into log.Value after execution.
            log.Direction = ParameterDirection.Output;
            var type = CreateSqlParameter("plObjectTypeID", objectTypeId, SqlDbType.Int);
            var objectIdSql = CreateSqlParameter("plObjectID", objectId, SqlDbType.BigInt);
            var entry = CreateSqlParameter("plObjectLogEntryTypeID", entryId, SqlDbType.Int);
            var update = CreateSqlParameter("plUpdateUserID", (int)userId, SqlDbType.Int);
            var parentId = CreateSqlParameter("plParentObjectLogID", null, SqlDbType.Int);
            var secondaryType = CreateSqlParameter("plSecondaryObjectTypeID", null, SqlDbType.Int);
            var secondaryId = CreateSqlParameter("plSecondaryObjectID", null, SqlDbType.BigInt);
            var column = CreateSqlParameter("psColumn", null, SqlDbType.NVarChar);
            var old = CreateSqlParameter("psOldValue", null, SqlDbType.NVarChar);
            var @new = CreateSqlParameter("psNewValue", null, SqlDbType.NVarChar);

            // SqlParameters are matched by name, so their order in the argument list does not
            // matter. The order of names in the SQL text does matter, because it passes them
            // positionally to the procedure. Here plParentObjectLogID sits before plUpdateUserID.
            Database.ExecuteSqlRaw(
                "dbo.usp_ObjectLog_AddEntry @plObjectLogID OUT, @plObjectTypeID, @plObjectID," +
                "@plObjectLogEntryTypeID, @plParentObjectLogID, @plUpdateUserID, @plSecondaryObjectTypeID," +
                "@plSecondaryObjectID, @psColumn, @psOldValue, @psNewValue", 
                log, type, objectIdSql, entry, update, parentId, secondaryType, secondaryId, column, old, @new);

            // log.Value is only populated after ExecuteSqlRaw has returned, so it must be read
            // after the command and not before.
            return (int)log.Value;
        }

        public IEnumerable<ObjectAuditActiveTypeResult> GetObjectAuditActiveTypes()
        {
            return ObjectAuditActiveTypeResults.FromSqlRaw("dbo.usp_ObjectLog_ActiveObjectTypes").ToList();
        }

        /// <summary>
        /// Returns one page of audit entries between two dates. The page is selected by the row
        /// range startRow to endRow, and the procedure interprets that range.
        /// </summary>
        public IEnumerable<ObjectAuditLogResult> GetObjectAuditLog(DateTime startDate, DateTime endDate, 
            IEnumerable<int> objectTypeIds, int? entryTypeId, int? userId, long startRow, long endRow)
        {
            var startSql = CreateSqlParameter("pdtStart", startDate, SqlDbType.DateTime);
            var endSql = CreateSqlParameter("pdtEnd", endDate, SqlDbType.DateTime);
            // The type ids travel as one comma-joined string. For example, {3, 7} becomes "3,7".
            var objectTypes = CreateSqlParameter("psObjectTypeIds", string.Join(',', objectTypeIds), SqlDbType.NVarChar);
            // The object id filter is always null here, so this method never narrows the results
            // to a single object.
            var objectId = CreateSqlParameter("plObjectId", null, SqlDbType.BigInt);
            var entryType = CreateSqlParameter("plEntryTypeId", entryTypeId, SqlDbType.Int);
            var user = CreateSqlParameter("plUserId", userId, SqlDbType.Int);
            var start = CreateSqlParameter("plStartRow", startRow, SqlDbType.BigInt);
            var end = CreateSqlParameter("plEndRow", endRow, SqlDbType.BigInt);

            return ObjectAuditLogResults.FromSqlRaw(
                "dbo.usp_ObjectLog_ListFiltered @pdtStart, @pdtEnd, @psObjectTypeIds, @plObjectId, @plEntryTypeId, @plUserID, @plStartRow, @plEndRow",
                startSql, endSql, objectTypes, objectId, entryType, user, start, end).ToList();
        }

        /// <summary>
        /// Builds the favourite key by appending the id to the type string, so "Site" and 12 give
        /// "Site12". Any other code that stores favourites must use the same format for this clear
        /// to match.
        /// </summary>
        public void RemoveFromFavourites(string objectTypeString, int objectId)
        {
            var key = objectTypeString + objectId;
            var parameterKey = CreateSqlParameter("psObjectKey", key, SqlDbType.NVarChar);
            Database.ExecuteSqlRaw(
                "dbo.usp_Favourite_ClearByObjectKey @psObjectKey", 
                parameterKey);
        }

        public int sp_RestoreObject(string objectType, long objectId, UpdateUserId updateUserId)
        {
            // Only the first returned row is read. If the procedure returns no rows, the method
            // reports 0 rows affected instead of failing.
            var result = RestoreObjectResult.FromSqlRaw(
                "dbo.sp_RestoreObject @p0, @p1, @p2",
                objectType, objectId, (int)updateUserId).ToList().FirstOrDefault();

            return result != null ? result.lRowsAffected : 0;
        }

        public void usp_Links_RemoveLinksFromObject(long objectId, int objectTypeId)
        {
            // The row count that ExecuteSqlRaw returns is discarded, so callers cannot tell
            // whether any links existed.
            Database.ExecuteSqlRaw("dbo.usp_Links_RemoveLinksFromObject @p0, @p1", objectId, objectTypeId);
        }

        /// <summary>
        /// Returns null when the procedure yields no row or the row's dtUpdate is null. A null
        /// objectId is passed straight through to the procedure.
        /// </summary>
        public DateTime? GetObjectLastModified(string culture, int objectType, int? objectId)
        {
            var result = LastModifiedResult.FromSqlRaw(
                "dbo.usp_Lists_LastModified @p0, @p1, @p2",
                culture, objectType, objectId).ToList().FirstOrDefault();

            return result?.dtUpdate;
        }

        public IEnumerable<ObjectImportResult> GetObjectImports()
        {
            // Lists every import record. The procedure is given no filter.
            return this.ObjectImports.FromSqlRaw("dbo.usp_ObjectImport_List").ToList();
        }

        public ObjectImportResult GetObjectImport(int id)
        {
            // Returns null when no import matches the id.
            return this.ObjectImports.FromSqlRaw("dbo.usp_ObjectImport_Load @p0", id).ToList().FirstOrDefault();
        }

        /// <summary>
        /// Saves an import's status and final log. The id is sent in and the procedure writes an id
        /// back through the same parameter, so callers should use the returned value rather than
        /// the id they passed.
        /// </summary>
        public int SaveObjectImport(int id, int objectTypeId, UpdateUserId updateUserId, int embeddedFileId, string finalLog, int importStatus)
        {
            // SqlClient accepts parameter names with or without the leading @, so these names
            // still match the @-prefixed placeholders in the SQL text.
            var importId = CreateSqlParameter("@plObjectImportID", id, SqlDbType.Int);
            // InputOutput lets one parameter both supply the existing id and receive the saved id.
            importId.Direction = ParameterDirection.InputOutput;
            var objectType = CreateSqlParameter("@plObjectTypeID", objectTypeId, SqlDbType.Int);
            var update = CreateSqlParameter("@plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            var file = CreateSqlParameter("@plEmbeddedFileID", embeddedFileId, SqlDbType.Int);
            var log = CreateSqlParameter("@psFinalLog", finalLog, SqlDbType.NVarChar);
            // The status is sent as TinyInt, so importStatus must fit in a byte (0 to 255).
            var status = CreateSqlParameter("@pyObjectImportStatus", importStatus, SqlDbType.TinyInt);

            Database.ExecuteSqlRaw(
                "dbo.usp_ObjectImport_Save @plObjectImportID OUT, @plObjectTypeID, @plUpdateUserID, @plEmbeddedFileID, @psFinalLog, @pyObjectImportStatus",
                importId, objectType, update, file, log, status);

            return (int)importId.Value;
        }

        public void SaveObjectImportLog(int id, UpdateUserId updateUserId, string log)
        {
            // Appends a log entry to an existing import. The arguments bind positionally as @p0,
            // @p1 and @p2, so their order must match the procedure's parameter order.
            Database.ExecuteSqlRaw(
                "dbo.usp_ObjectImport_SaveLog @p0, @p1, @p2",
                id, (int)updateUserId, log);
        }

        #endregion
    }
}

/*
 * Connects the shared Entity Framework Core context to SQL Server stored procedures for factors,
 * importers and export results, so none of these reads or writes go through LINQ-generated SQL.
 * Read methods run a procedure through FromSqlRaw on a keyless DbSet and mostly materialise the
 * rows with ToList. Write methods run a procedure through Database.ExecuteSqlRaw. Save methods
 * pass the record id as an input-output parameter and return the id the procedure writes back. The
 * BuildExportingModel and BuildFactorsModel steps must be applied while the model is built, or
 * these result sets cannot be used as keyless query targets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.DAL.Entities.Importers;
using RENBEBEX.DAL.Results.Calculations;
using RENBEBEX.DAL.Results.Exporting;
using RENBEBEX.DAL.Results.Importers;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using RENBEBEX.DAL.Results.Objects;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using System.Data;
using RENBEBEX.DAL.Enums;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        /// <summary>
        /// Registers the export result shapes as keyless, so Entity Framework accepts them as
        /// targets for raw SQL rows and does not track them or expect a primary key.
        /// </summary>
        private void BuildExportingModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<CustomExportResult>().HasNoKey();
            modelBuilder.Entity<MeasureLabExportResult>().HasNoKey();
        }

        #region Factors

        /// <summary>
        /// Each set below is a keyless projection of a stored procedure's result columns, not a
        /// mapped table; BuildFactorsModel configures them.
        /// </summary>
        public DbSet<FactorResult> FactorResults { get; set; }
        public DbSet<FactorValueResult> FactorValueResults { get; set; }
        public DbSet<DeletedFactorResult> DeletedFactorResults { get; set; }
        public DbSet<FactorLocationResult> FactorLocationResults { get; set; }

        /// <summary>
        /// The factor id becomes the parameter p0 rather than being pasted into the SQL text; rows
        /// are read through the AuditHistory set and returned as a list.
        /// </summary>
        public IEnumerable<AuditHistoryResult> GetAuditHistoryFactor(int factorId)
        {
            return AuditHistory.FromSqlRaw("dbo.usp_Factor_ListHistoryAudit @p0", factorId).ToList();
        }

        /// <summary>
        /// ToList runs the procedure at once; a stored procedure call cannot be composed into a
        /// larger query, so further LINQ on the rows runs in memory.
        /// </summary>
        public IEnumerable<FactorResult> GetFactors()
        {
            return FactorResults.FromSqlRaw("dbo.usp_Factor_List").ToList();
        }

        /// <summary>
        /// Returns the factors the delete procedure has marked, as read by a separate list
        /// procedure.
        /// </summary>
        public IEnumerable<DeletedFactorResult> GetDeletedFactors()
        {
            return DeletedFactorResults.FromSqlRaw("dbo.usp_Factor_ListDeleted").ToList();
        }

        /// <summary>
        /// The rows are materialised before FirstOrDefault is applied, because a procedure call
        /// cannot be wrapped in a TOP query; returns null when the procedure yields no row.
        /// </summary>
        public FactorResult GetFactor(int id)
        {
            return FactorResults.FromSqlRaw("dbo.usp_Factor_Load @p0", id).ToList().FirstOrDefault();
        }

        /// <summary>
        /// includePlaceholders travels as the second positional value, p1; what counts as a
        /// placeholder is decided by the procedure.
        /// </summary>
        public IEnumerable<FactorValueResult> GetFactorValues(int id, bool includePlaceholders)
        {
            return FactorValueResults.FromSqlRaw("dbo.usp_Factor_ListValues @p0, @p1", id, includePlaceholders).ToList();
        }

        /// <summary>
        /// The SQL arguments follow the procedure's order, not this method's: factor is sent as p2
        /// and date as p3. A null factor is passed through as a null value.
        /// </summary>
        public void SaveFactorValue(int factorId, int objectId, DateTime date, double? factor)
        {
            Database.ExecuteSqlRaw("dbo.usp_Factor_AddValue @p0, @p1, @p2, @p3", factorId, objectId, factor, date);
        }

        /// <summary>
        /// A value is identified by factor, object and date together, the same three keys
        /// SaveFactorValue uses.
        /// </summary>
        public void RemoveFactorValue(int factorId, int objectId, DateTime date)
        {
            Database.ExecuteSqlRaw("dbo.usp_Factor_RemoveValue @p0, @p1, @p2", factorId, objectId, date);
        }

        /// <summary>
        /// Clears every location link of the factor in one call, instead of one
        /// RemoveLocationForFactor call per location.
        /// </summary>
        public void RemoveAllFactorLocations(int factorId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Factor_RemoveAllLocations @p0", factorId);
        }

        /// <summary>
        /// The id travels both ways: a caller passes the current id and gets back the id the
        /// procedure writes, which matters when the procedure creates a new factor.
        /// </summary>
        public int SaveFactor(int id, string name, UpdateUserId updateUserId, string comment, string objectFilter)
        {
            var podFactorId = CreateSqlParameter("@plFactorID", id, SqlDbType.Int);
            // Without InputOutput direction the value set by the procedure would not be copied
            // back into the parameter after execution.
            podFactorId.Direction = ParameterDirection.InputOutput;

            var psFactorName = CreateSqlParameter("@psFactorName", name, SqlDbType.NVarChar);
            // The user id enum is cast to its integer value, the type the procedure parameter
            // expects.
            var plUpdateUserId = CreateSqlParameter("@plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            var psComment = CreateSqlParameter("@psComment", comment, SqlDbType.NVarChar);
            var psObjectFilter = CreateSqlParameter("@psObjectFilter", objectFilter, SqlDbType.NVarChar);

            // The OUT keyword in the command text and the InputOutput direction are both needed
            // for the new id to reach podFactorId.
            Database.ExecuteSqlRaw("dbo.usp_Factor_Save @plFactorID OUT, @psFactorName, @plUpdateUserID, @psComment, @psObjectFilter", podFactorId, psFactorName, plUpdateUserId, psComment, psObjectFilter);

            // Read only after ExecuteSqlRaw returns; the cast expects an integer, so a null output
            // value would fail here.
            return (int)podFactorId.Value;
        }

        /// <summary>
        /// Returns the location links currently stored for the factor, as a materialised list.
        /// </summary>
        public IEnumerable<FactorLocationResult> GetLocationsForFactor(int factorId)
        {
            return FactorLocationResults.FromSqlRaw("dbo.usp_Factor_ListSelectedLocations @p0", factorId).ToList();
        }

        /// <summary>
        /// Adds one factor–location link per call; RemoveLocationForFactor undoes it with the same
        /// pair of ids.
        /// </summary>
        public void AddLocationForFactor(int factorId, int locationId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Factor_AddLocation @p0, @p1", factorId, locationId);
        }

        public void RemoveLocationForFactor(int factorId, int locationId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Factor_RemoveLocation @p0, @p1", factorId, locationId);
        }

        /// <summary>
        /// Sends only the factor and user ids; no status is passed, so the status applied is the
        /// procedure's own choice.
        /// </summary>
        public void DeleteFactor(int factorId, UpdateUserId updateUserId)
        {
            var plFactorId = CreateSqlParameter("@plFactorID", factorId, SqlDbType.Int);
            var plUpdateUserId = CreateSqlParameter("@plUpdateUserID", (int)updateUserId, SqlDbType.Int);

            Database.ExecuteSqlRaw("dbo.usp_Factor_Delete @plFactorID, @plUpdateUserID", plFactorId, plUpdateUserId);
        }

        /// <summary>
        /// Restores by calling the same delete procedure as DeleteFactor, but with an explicit
        /// status of 0 as a third argument.
        /// </summary>
        public void RestoreFactor(int factorId, UpdateUserId updateUserId)
        {
            var plFactorId = CreateSqlParameter("@plFactorID", factorId, SqlDbType.Int);
            var plUpdateUserId = CreateSqlParameter("@plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            // Typed TinyInt to match the procedure's status parameter; 0 is the status value sent
            // for a restore.
            var plStatusId = CreateSqlParameter("@plStatusID", 0, SqlDbType.TinyInt);

            Database.ExecuteSqlRaw("dbo.usp_Factor_Delete @plFactorID, @plUpdateUserID, @plStatusID", plFactorId, plUpdateUserId, plStatusId);
        }

        /// <summary>
        /// Declares the four factor result types keyless; without this Entity Framework would
        /// reject them because no primary key is configured.
        /// </summary>
        private void BuildFactorsModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<FactorResult>().HasNoKey();
            modelBuilder.Entity<FactorValueResult>().HasNoKey();
            modelBuilder.Entity<FactorLocationResult>().HasNoKey();
            modelBuilder.Entity<DeletedFactorResult>().HasNoKey();
        }

        #endregion Factors 

        #region Importers

        /// <summary>
        /// The importer sets are virtual, so a derived context can override them; most hold
        /// procedure result shapes.
        /// </summary>
        public virtual DbSet<sp_ListAutoImport_Result> AutoImport { get; set; }
        public virtual DbSet<AutoImportListResult> AutoImportListDeleted { get; set; }
        public virtual DbSet<AutoImportResult> AutoImportload { get; set; }
        public virtual DbSet<ScheduledImporterParameterResult> ScheduledImporterParameters { get; set; }
        public virtual DbSet<ScheduledImporterResult> ScheduledImporters { get; set; }
        public virtual DbSet<tblAutoImport> tblAutoImports { get; set; }
        public virtual DbSet<AutoImporter_Result> AutoImporter { get; set; }
        public virtual DbSet<AutoImportLogResult> AutoImportLogs { get; set; }


        /// <summary>
        /// plDataTypeID is always sent as null here, so only the wizard flag varies; a null wizard
        /// flag is also passed through as a parameter value.
        /// </summary>
        public IEnumerable<sp_ListAutoImport_Result> sp_ListAutoImport(bool? pbImportWizard)
        {
            // The parameter names lack the @ prefix, unlike those in the save methods; the command
            // text still refers to them as @pbImportWizard and @plDataTypeID.
            var ppbImportWizard = CreateSqlParameter("pbImportWizard", pbImportWizard, SqlDbType.Bit);
            var plDataTypeID = CreateSqlParameter("plDataTypeID", null, SqlDbType.Int);

            return AutoImport.FromSqlRaw("dbo.sp_ListAutoImport @pbImportWizard, @plDataTypeID", ppbImportWizard, plDataTypeID).ToList();
        }

        /// <summary>
        /// The status id is a nullable byte sent as TinyInt, so it must lie between 0 and 255.
        /// </summary>
        public IEnumerable<AutoImportListResult> usp_AutoImport_ListDeleted(byte? plStatusID)
        {
            var pplStatusID = CreateSqlParameter("plStatusID", plStatusID, SqlDbType.TinyInt);

            return AutoImportListDeleted.FromSqlRaw("dbo.usp_AutoImport_ListDeleted @plStatusID", pplStatusID).ToList();
        }

        /// <summary>
        /// The importer id is sent as p0. Unlike the other readers, the query is returned without
        /// ToList, so the procedure runs when the caller enumerates the result, and again on each
        /// new enumeration, and the context must still be open at that time.
        /// </summary>
        public IEnumerable<AutoImportLogResult> GetAutoImportLogs(int importerId)
        {
            return AutoImportLogs.FromSqlRaw("dbo.usp_AutoImportLog_List @p0", importerId);
        }

        /// <summary>
        /// Both parameters are named and typed explicitly; deleted is a nullable status byte whose
        /// meaning the load procedure decides.
        /// </summary>
        public IEnumerable<AutoImportResult> GetAutoImport(int autoImportID, byte? deleted)
        {
            var pAutoImportID = CreateSqlParameter("autoImportID", autoImportID, SqlDbType.Int);
            var pDeleted = CreateSqlParameter("deleted", deleted, SqlDbType.TinyInt);
            return AutoImportload.FromSqlRaw("dbo.usp_AutoImport_Load @autoImportID, @deleted", pAutoImportID, pDeleted).ToList();
        }

        /// <summary>
        /// Looks up importers by their path text, sent as p0, and may return zero, one or more
        /// rows.
        /// </summary>
        public IEnumerable<AutoImportResult> GetAutoImportsByPath(string path)
        {
            return AutoImportload.FromSqlRaw("dbo.usp_AutoImport_LoadByPath @p0", path).ToList();
        }

        /// <summary>
        /// Creates or updates one importer definition and returns its id. The id goes in as input
        /// and the procedure writes back the stored id, as in SaveFactor.
        /// </summary>
        public int SaveAutoImport(
            int id, string name, string location, string baseStyle, int? siteId, int? samplePointId, int? variableId, int? dataSourceId, string comment, UpdateUserId updateUserId,
            int? unitId, string separator, string stringDelimiter, bool trimSpaces, bool createMissingResolves, string blankReplacementValue, string errorValue, string errorReplacementValue,
            bool commit, bool allFail, bool clearAll, bool forceResolveColumn, string defaultComment, string connectionString, string dataSourceProgId, string dataFormatProgId,
            string dataSourceSettings, string dataFormatSettings, bool importWizard, bool horizontal, int typeOfData, string fieldsAssigned,
            int linesToRemove, int headerRows, string preProcessScript, int? sampleTypeId, bool doNotOverwrite, int dateFormat, bool autoApproved,
            string embedFilter, bool embedBatch, bool embedSamplePoint, bool embedSampleReference, bool embedLabReference, bool dropDown, bool clearDuplicates,
            string importerCulture, string embeddedFileLinkingSplitCharacters, bool embeddedFileLinkingSplitOnSpace, int embeddedFileLinkingMinimumCharacters,
            bool enableSampleReconciliation, int? clonedId, bool commitPartialDuplicate)
        {
            var paramId = CreateSqlParameter("@plAutoImportID", id, SqlDbType.Int);
            // InputOutput lets the procedure overwrite this value with the id it saved, which is
            // read back on the last line.
            paramId.Direction = ParameterDirection.InputOutput;

            var paramName = CreateSqlParameter("@psName", name, SqlDbType.NVarChar);
            var paramLocation = CreateSqlParameter("@psLocation", location, SqlDbType.NVarChar);
            var paramBaseStyle = CreateSqlParameter("@psBaseStyle", baseStyle, SqlDbType.NVarChar);
            var paramSiteId = CreateSqlParameter("@plSiteID", siteId, SqlDbType.Int);
            var paramSamplePointId = CreateSqlParameter("@plSamplePointID", samplePointId, SqlDbType.Int);
            var paramVariableId = CreateSqlParameter("@plVariableID", variableId, SqlDbType.Int);
            var paramSourceId = CreateSqlParameter("@plSourceID", dataSourceId, SqlDbType.Int);
            var paramComment = CreateSqlParameter("@psComment", comment, SqlDbType.NVarChar);
            // The user enum is cast to its integer value before being sent.
            var paramUpdateUserId = CreateSqlParameter("@plUpdateUserID", (int)updateUserId, SqlDbType.Int);

            var paramUnitId = CreateSqlParameter("@plUnitID", unitId, SqlDbType.Int);
            var paramSeperator = CreateSqlParameter("@psSeperator", separator, SqlDbType.NVarChar);
            var paramStringIndicator = CreateSqlParameter("@psStringIndicator", stringDelimiter, SqlDbType.NVarChar);
            var paramTrim = CreateSqlParameter("@pbTrim", trimSpaces, SqlDbType.Bit);
            var paramCreateMissedResolves = CreateSqlParameter("@pbCreateMissedResolves", createMissingResolves, SqlDbType.Bit);
            var paramBlankReplacementValue = CreateSqlParameter("@psBlankReplacementValue", blankReplacementValue, SqlDbType.NVarChar);
            var paramErrorValue = CreateSqlParameter("@psErrorValue", errorValue, SqlDbType.NVarChar);
            var paramErrorReplacement = CreateSqlParameter("@psErrorReplacement", errorReplacementValue, SqlDbType.NVarChar);

            var paramCommit = CreateSqlParameter("@pbCommit", commit, SqlDbType.Bit);
            // Unlike the other flags, which go as Bit, this one is sent as an Int: true becomes 1
            // and false becomes 0.
            var paramAllFail = CreateSqlParameter("@pbAllFail", allFail ? 1 : 0, SqlDbType.Int);
            var paramClearAll = CreateSqlParameter("@pbClearAll", clearAll, SqlDbType.Bit);

            var paramForceResolveColumn = CreateSqlParameter("@pbForceResolveColumn", forceResolveColumn, SqlDbType.Bit);
            var paramRecordComment = CreateSqlParameter("@psRecordComment", defaultComment, SqlDbType.NVarChar);
            var paramConnectionString = CreateSqlParameter("@psConnectionString", connectionString, SqlDbType.NVarChar);
            // The two ProgID values are typed NChar, a fixed-length type, while the settings
            // beside them are NVarChar.
            var paramDataSourceProgId = CreateSqlParameter("@psDataSourceProgID", dataSourceProgId, SqlDbType.NChar);
            var paramDataFormatProgId = CreateSqlParameter("@psDataFormatProgID", dataFormatProgId, SqlDbType.NChar);
            var paramDataSourceSettings = CreateSqlParameter("@psDataSourceSettings", dataSourceSettings, SqlDbType.NVarChar);
            var paramDataFormatSettings = CreateSqlParameter("@psDataFormatSettings", dataFormatSettings, SqlDbType.NVarChar);
            var paramImportWizard = CreateSqlParameter("@pbImportWizard", importWizard, SqlDbType.Bit);
            var paramHorizontal = CreateSqlParameter("@pbHorizontal", horizontal, SqlDbType.Bit);
            var paramTypeOfData = CreateSqlParameter("@plTypeOfData", typeOfData, SqlDbType.Int);
            var paramFieldsAssigned = CreateSqlParameter("@psFieldsAssigned", fieldsAssigned, SqlDbType.NVarChar);
            var paramLinesToRemove = CreateSqlParameter("@plLinesToRemove", linesToRemove, SqlDbType.Int);
            var paramHeaderRows = CreateSqlParameter("@plHeaderRows", headerRows, SqlDbType.Int);
            // The pre-process script is typed NText, the legacy large-text type, so its length is
            // not limited to an NVarChar size.
            var paramPreProcessScript = CreateSqlParameter("@psPreProcessScript", preProcessScript, SqlDbType.NText);
            var paramSampleTypeId = CreateSqlParameter("@plSampleTypeID", sampleTypeId, SqlDbType.Int);
            var paramDoNotOverwrite = CreateSqlParameter("@pbDoNotOverwrite", doNotOverwrite, SqlDbType.Bit);
            var paramDateFormat = CreateSqlParameter("@plDateFormat", dateFormat, SqlDbType.Int);
            var paramAutoApproved = CreateSqlParameter("@pbAutoApproved", autoApproved, SqlDbType.Bit);
            var paramEmbedFilter = CreateSqlParameter("@psEmbedFilter", embedFilter, SqlDbType.NVarChar);
            var paramEmbedBatch = CreateSqlParameter("@pbEmbedBatch", embedBatch, SqlDbType.Bit);
            var paramEmbedSamplePoint = CreateSqlParameter("@pbEmbedSamplePoint", embedSamplePoint, SqlDbType.Bit);
            var paramEmbedSampleReference = CreateSqlParameter("@pbEmbedSampleReference", embedSampleReference, SqlDbType.Bit);
            var paramEmbedLabReference = CreateSqlParameter("@pbEmbedLabReference", embedLabReference, SqlDbType.Bit);
            var paramDropDown = CreateSqlParameter("@pbDropDown", dropDown, SqlDbType.Bit);
            var paramClearDuplicates = CreateSqlParameter("@pbClearDuplicates", clearDuplicates, SqlDbType.Bit);
            var paramImporterCulture = CreateSqlParameter("@psImporterCulture", importerCulture, SqlDbType.NVarChar);
            var paramEmbeddedFileLinkingSplitCharacters = CreateSqlParameter("@psEmbeddedFileLinkingSplitCharacters", embeddedFileLinkingSplitCharacters, SqlDbType.NVarChar);
            var paramEmbeddedFileLinkingSplitOnSpace = CreateSqlParameter("@pbEmbeddedFileLinkingSplitOnSpace", embeddedFileLinkingSplitOnSpace, SqlDbType.Bit);
            // The int argument is sent as TinyInt, so only values from 0 to 255 fit the parameter.
            var paramEmbeddedFileLinkingMinimumCharacters = CreateSqlParameter("@pyEmbeddedFileLinkingMinimumCharacters", embeddedFileLinkingMinimumCharacters, SqlDbType.TinyInt);
            var paramEnableSampleReconciliation = CreateSqlParameter("@pbEnableSampleReconciliation", enableSampleReconciliation, SqlDbType.Bit);
            // The clone source id goes to the procedure parameter named @clone; it may be null.
            var paramCloneID = CreateSqlParameter("@clone", clonedId, SqlDbType.Int);
            var paramCommitPartialDuplicate = CreateSqlParameter("@pbCommitPartialDuplicate", commitPartialDuplicate, SqlDbType.Bit);

            // The procedure receives its values by position in this text, so the placeholder order
            // must follow the procedure's parameter list. The SqlParameter objects after the text
            // are matched to placeholders by name, so their order only needs to cover every
            // placeholder.
            Database.ExecuteSqlRaw("dbo.usp_AutoImport_Save " +
                                   "@plAutoImportID OUTPUT, @psName, @psLocation, @psBaseStyle, @plSiteID, @plSamplePointID, " +
                                   "@plVariableID, @plSourceID, @psComment, @plUpdateUserID, @plUnitID, @psSeperator, @psStringIndicator, @pbTrim, " +
                                   "@pbCreateMissedResolves, @psBlankReplacementValue, @psErrorValue, @psErrorReplacement, @pbCommit, @pbAllFail, " +
                                   "@pbClearAll, @pbForceResolveColumn, @psRecordComment, @psConnectionString, @psDataSourceProgID, @psDataFormatProgID, " +
                                   "@psDataSourceSettings, @psDataFormatSettings, @pbImportWizard, @pbHorizontal, @plTypeOfData, @psFieldsAssigned, @plLinesToRemove, " +
                                   "@plHeaderRows, @psPreProcessScript, @plSampleTypeID, @pbDoNotOverwrite, @plDateFormat, @pbAutoApproved, @psEmbedFilter, " +
                                   "@pbEmbedBatch, @pbEmbedSamplePoint, @pbEmbedSampleReference, @pbEmbedLabReference, @pbDropDown, @pbClearDuplicates, @psImporterCulture, " +
                                   "@psEmbeddedFileLinkingSplitCharacters, @pbEmbeddedFileLinkingSplitOnSpace, @pyEmbeddedFileLinkingMinimumCharacters, @pbEnableSampleReconciliation, @clone, @pbCommitPartialDuplicate",
                                   paramId, paramName, paramLocation, paramBaseStyle, paramSiteId,
                                   paramSamplePointId, paramVariableId, paramSourceId, paramComment, paramUpdateUserId, paramUnitId,
                                   paramSeperator, paramStringIndicator, paramTrim, paramCreateMissedResolves, paramBlankReplacementValue, paramErrorValue, paramErrorReplacement,
                                   paramCommit, paramAllFail, paramClearAll, paramForceResolveColumn, paramRecordComment, paramConnectionString, paramDataSourceProgId, paramDataFormatProgId,
                                   paramDataSourceSettings, paramDataFormatSettings, paramImportWizard, paramHorizontal, paramTypeOfData, paramFieldsAssigned, paramLinesToRemove,
                                   paramHeaderRows, paramPreProcessScript, paramSampleTypeId, paramDoNotOverwrite, paramDateFormat, paramAutoApproved, paramEmbedFilter,
                                   paramEmbedBatch, paramEmbedSamplePoint, paramEmbedSampleReference, paramEmbedLabReference, paramDropDown, paramClearDuplicates, paramImporterCulture,
                                   paramEmbeddedFileLinkingSplitCharacters, paramEmbeddedFileLinkingSplitOnSpace, paramEmbeddedFileLinkingMinimumCharacters,
                                   paramEnableSampleReconciliation, paramCloneID, paramCommitPartialDuplicate
                                    );
            // The cast expects the procedure to have set an integer id; a null output value would
            // fail the cast.
            return (int)paramId.Value;
        }

        /// <summary>
        /// Both dates are typed SqlDbType.DateTime, whose range starts in 1753, so
        /// DateTime.MinValue cannot be sent. The culture string is passed to the procedure, which
        /// uses it to shape its rows.
        /// </summary>
        public IEnumerable<AutoImporter_Result> usp_BatchImporters_ForCalendar(DateTime fromDate, DateTime toDate, string sCulture)
        {
            var pdtFromDate = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            var pdtToDate = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
            var psCulture = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);

            return AutoImporter.FromSqlRaw("dbo.usp_BatchImporters_ForCalendar @pdtFromDate, @pdtToDate, @sCulture", pdtFromDate, pdtToDate, psCulture).ToList();
        }

        /// <summary>
        /// Works like the calendar query, with an added selection id that may be null.
        /// </summary>
        public IEnumerable<AutoImporter_Result> usp_BatchImporters_ForSelection(int? plSelectionID, DateTime fromDate, DateTime toDate, string sCulture)
        {
            var pplSelectionID = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            var pdtFromDate = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            var pdtToDate = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
            var psCulture = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);

            return AutoImporter.FromSqlRaw("dbo.usp_BatchImporters_ForSelection @plSelectionID, @pdtFromDate, @pdtToDate, @sCulture", pplSelectionID, pdtFromDate, pdtToDate, psCulture).ToList();
        }

        /// <summary>
        /// The status byte is optional; passing null sends a null status, and what it selects is
        /// left to the procedure.
        /// </summary>
        public void sp_DeleteAutoImport(int plAutoImportID, UpdateUserId plUpdateUserID, byte? plStatusID)
        {
            var pplAutoImportID = CreateSqlParameter("plAutoImportID", plAutoImportID, SqlDbType.Int);
            // The enum is cast to its integer value before being sent, as in the other save and
            // delete methods.
            var pplUpdateUserID = CreateSqlParameter("plUpdateUserID", (int)plUpdateUserID, SqlDbType.Int);
            var pplStatusID = CreateSqlParameter("plStatusID", plStatusID, SqlDbType.TinyInt);

            Database.ExecuteSqlRaw("dbo.sp_DeleteAutoImport @plAutoImportID, @plUpdateUserID, @plStatusID", pplAutoImportID, pplUpdateUserID, pplStatusID);
        }

        /// <summary>
        /// Takes no parameters; which schedules count as overdue is decided by the procedure at the
        /// time of the call.
        /// </summary>
        public IEnumerable<ScheduledImporterResult> OverdueScheduledImporters()
        {
            return ScheduledImporters.FromSqlRaw("dbo.usp_AutoImport_ScheduledImport_ListOverdue").ToList();
        }


        #endregion Importers
    }
}

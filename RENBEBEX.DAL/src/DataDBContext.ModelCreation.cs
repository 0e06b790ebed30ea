/*
 * Configures the Entity Framework Core model for a SQL Server database and exposes its stored
 * procedures as typed, synchronous methods on the context. OnModelCreating calls a series of
 * Build…Model methods, each configuring one area; the ones here mark procedure result types as
 * keyless and set the relationships on tblContact. Query methods build parameters, run a procedure
 * through FromSqlRaw on a DbSet of its result type, and read the rows with ToList. Command methods
 * use Database.ExecuteSqlRaw; the save methods read the row id back from an InputOutput parameter
 * that the procedure fills in.
 */
using RENBEBEX.DAL.Entities.Aliases;
using RENBEBEX.DAL.Entities.Batches;
using RENBEBEX.DAL.Entities.Contacts;
using RENBEBEX.DAL.Entities.CustomFiltering;
using RENBEBEX.DAL.Entities.CustomForms;
using RENBEBEX.DAL.Entities.DataSources;
using RENBEBEX.DAL.Entities.Datums;
using RENBEBEX.DAL.Entities.Emails;
using RENBEBEX.DAL.Entities.Importers;
using RENBEBEX.DAL.Entities.Locales;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Entities.ObjectTypes;
using RENBEBEX.DAL.Entities.Obligations;
using RENBEBEX.DAL.Entities.SampleTypes;
using RENBEBEX.DAL.Entities.Samples;
using RENBEBEX.DAL.Entities.SampleTemplates;
using RENBEBEX.DAL.Entities.ScheduledTasks;
using RENBEBEX.DAL.Entities.Security;
using RENBEBEX.DAL.Entities.Selections;
using RENBEBEX.DAL.Entities.Sites;
using RENBEBEX.DAL.Entities.Thresholds;
using RENBEBEX.DAL.Entities.Upgrades;
using RENBEBEX.DAL.Entities.UserDefinedFields;
using RENBEBEX.DAL.Entities.Users;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Aliases;
using RENBEBEX.DAL.Results.Batches;
using RENBEBEX.DAL.Results.Calculations;
using RENBEBEX.DAL.Results.Charting;
using RENBEBEX.DAL.Results.CompletenessCheckers;
using RENBEBEX.DAL.Results.Contacts;
using RENBEBEX.DAL.Results.CustomForms;
using RENBEBEX.DAL.Results.Dashboards;
using RENBEBEX.DAL.Results.DataQualifiers;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.Emails;
using RENBEBEX.DAL.Results.Importers;
using RENBEBEX.DAL.Results.LabReferences;
using RENBEBEX.DAL.Results.Locales;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Obligations;
using RENBEBEX.DAL.Results.Options;
using RENBEBEX.DAL.Results.Passthrough;
using RENBEBEX.DAL.Results.SampleTemplates;
using RENBEBEX.DAL.Results.Sites;
using RENBEBEX.DAL.Results.Thresholds;
using RENBEBEX.DAL.Results.Variables;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using Microsoft.Data.SqlClient;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        #region Constructors

        /// <summary>
        /// Takes the usual options plus a database identifier, so one context type can be created
        /// once per target database with that id stored on the instance.
        /// </summary>
        public DataDBContext(DbContextOptions dbContextOptions, int databaseId) : base(dbContextOptions)
        {
            DatabaseId = databaseId;
        }

        #endregion

        /// <summary>
        /// Only the constructor sets this, so it stays fixed for the lifetime of the context.
        /// </summary>
        public int DatabaseId { get; private set; }

        /// <summary>
        /// EF Core runs this when it builds the model, before any query. The order of the calls
        /// matters only where two builders configure the same entity type, in which case a later
        /// call can add to or override an earlier one.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            BuildActionCentreModel(modelBuilder);
            BuildAggregatesModel(modelBuilder);
            BuildAliasesModel(modelBuilder);
            BuildBatchesModel(modelBuilder);
            BuildCalculationGroupsModel(modelBuilder);
            BuildCalculationSuitesModel(modelBuilder);
            BuildCalculationsModel(modelBuilder);
            BuildChartingModel(modelBuilder);
            BuildConstantsModel(modelBuilder);
            BuildCompletenessCheckersModel(modelBuilder);
            BuildContactsModel(modelBuilder);
            BuildTableBuilderModel(modelBuilder);
            BuildCustomFormsModel(modelBuilder);
            BuildDataQualifiersModel(modelBuilder);
            BuildDocumentsModel(modelBuilder);
            BuildDatumsModel(modelBuilder);
            BuildDataSourcesModel(modelBuilder);
            BuildEmailsModel(modelBuilder);
            BuildExportingModel(modelBuilder);
            BuildFactorsModel(modelBuilder);
            BuildImportersModel(modelBuilder);
            BuildImportingModel(modelBuilder);
            BuildLabReferencesModel(modelBuilder);
            BuildLocalesModel(modelBuilder);
            BuildMappingModel(modelBuilder);
            BuildMonitoringSchedulesModel(modelBuilder);
            BuildObjectsModel(modelBuilder);
            BuildObligationsModel(modelBuilder);
            BuildOptionsModel(modelBuilder);
            BuildPassthroughModel(modelBuilder);
            BuildPredefinedCalculationsModel(modelBuilder);
            BuildSamplePointsModel(modelBuilder);
            BuildSamplesModel(modelBuilder);
            BuildSampleTemplatesModel(modelBuilder);
            BuildSampleTypesModel(modelBuilder);
            BuildScheduledTasksModel(modelBuilder);
            BuildSecurityModel(modelBuilder);
            BuildSelectionsModel(modelBuilder);
            BuildServiceApplicationModel(modelBuilder);
            BuildSitesModel(modelBuilder);
            BuildThresholdsModel(modelBuilder);
            BuildTranslationGridsModel(modelBuilder);
            BuildUpgradesModel(modelBuilder);
            BuildUserDefinedFieldsModel(modelBuilder);
            BuildUsersModel(modelBuilder);
            BuildVariablesModel(modelBuilder);
            BuildReportingModel(modelBuilder);
        }

        /// <summary>
        /// Builds a typed SqlParameter. A null value becomes DBNull.Value so that SQL Server
        /// receives NULL; for example, ("plSelectionID", (int?)null, SqlDbType.Int) gives Value =
        /// DBNull.Value. A non-null value is assigned as given, and the explicit SqlDbType decides
        /// how the provider sends it.
        /// </summary>
        public static SqlParameter CreateSqlParameter(string parameterName, object value, SqlDbType SqlDbType)
        {
            // SqlParameter treats a plain null Value as "not supplied" rather than as SQL NULL, so
            // null must be replaced with DBNull.Value.
            if (value == null)
            {
                value = DBNull.Value;
            }
            else
            {
                var t = value.GetType();
                if (t == typeof(string)) value = value ?? DBNull.Value;
                else if (t == typeof(int?)) { var casted = (int?)value; value = casted.HasValue ? casted.Value : DBNull.Value; }
                else if (t == typeof(long?)) { var casted = (long?)value; value = casted.HasValue ? casted.Value : DBNull.Value; }
                else if (t == typeof(bool)) { var casted = (bool?)value; value = casted.HasValue ? casted.Value : DBNull.Value; }
                else if (t == typeof(DateTime?)) { var casted = (DateTime?)value; value = casted.HasValue ? casted.Value : DBNull.Value; }
                else if (t == typeof(Guid?)) { var casted = (Guid?)value; value = casted.HasValue ? casted.Value : DBNull.Value; }
                else if (t == typeof(Byte?)) { var casted = (Byte?)value; value = casted.HasValue ? casted.Value : DBNull.Value; }
            }

            // Direction is left at its default of Input; callers that need a value back, such as
            // SaveConstant and SaveContact, change it afterwards.
            return new SqlParameter { ParameterName = parameterName, Value = value, SqlDbType = SqlDbType };
        }

        /// <summary>
        /// The same without a SqlDbType: the provider infers the type from the value; null is sent
        /// as DBNull.Value.
        /// </summary>
        public static SqlParameter CreateSqlParameter(string parameterName, object value)
        {
            return new SqlParameter { ParameterName = parameterName, Value = value ?? DBNull.Value };
        }

        #region Charting

        /// <summary>
        /// Links a data widget to a threshold rule through a stored procedure. Nothing is returned
        /// and no entity is tracked.
        /// </summary>
        public void AddDataWidgetThresholdRule(int dataWidgetId, int thresholdRuleId)
        {
            // ExecuteSqlRaw turns each plain argument into a parameter named p0, p1 and so on, in
            // order, so the argument order must match the procedure's parameter order.
            Database.ExecuteSqlRaw("dbo.usp_DataWidget_AddThresholdRule @p0, @p1",
                dataWidgetId, thresholdRuleId);
        }

        /// <summary>
        /// Every charting result type is keyless: these are row shapes returned by procedures, read
        /// only by raw SQL and never tracked or saved through SaveChanges.
        /// </summary>
        private void BuildChartingModel(ModelBuilder modelBuilder)
        {
            // The Json and Summary variants are separate types because each maps the column set of
            // a different procedure.
            modelBuilder.Entity<usp_Graphing_FilteredDataPoints_Json_Result>().HasNoKey();
            modelBuilder.Entity<usp_Graphing_FilteredDataPoints_Result>().HasNoKey();
            modelBuilder.Entity<usp_Graphing_FilteredDataPoints_Summary_Json_Result>().HasNoKey();
            modelBuilder.Entity<usp_Graphing_FilteredDataSummary_Json_Result>().HasNoKey();
            modelBuilder.Entity<GetPolarDataPointResult>().HasNoKey();
            modelBuilder.Entity<ScatterDataPointResult>().HasNoKey();
            modelBuilder.Entity<SeasonalDataPointResult>().HasNoKey();
            modelBuilder.Entity<CrossSectionDataPointResult>().HasNoKey();
            modelBuilder.Entity<SprocResults.usp_Graphing_WindRose_DataPoint_Result>().HasNoKey();
            modelBuilder.Entity<DataWidgetThresholdRulesResult>().HasNoKey();
        }
        
        #endregion

        #region CompletenessCheckers

        /// <summary>
        /// These sets exist only as targets for FromSqlRaw below. Because their entity types have
        /// no key, they can be read but not inserted or updated.
        /// </summary>
        public DbSet<usp_CompletenessChecker_List_Result> CompletenessCheckerList { get; set; }
        public DbSet<usp_CompletenessChecker_ListBySelection_Result> CompletenessCheckerListBySelection { get; set; }
        public DbSet<usp_CompletenessSummary_ListBySelection_Result> CompletenessSummaryListBySelection { get; set; }
        public DbSet<usp_CompletenessSummary_ListForCalendar_Result> CompletenessSummaryListForCalendar { get; set; }

        /// <summary>
        /// Passes the culture name as NVarChar. A null culture is sent as NULL, and how the
        /// procedure handles that is up to the procedure.
        /// </summary>
        public IEnumerable<usp_CompletenessChecker_List_Result> usp_CompletenessChecker_List(string sCulture)
        {
            var sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
            // A stored procedure call cannot have further SQL composed on top of it, so the result
            // is materialised immediately with ToList instead of being returned as an IQueryable.
            return CompletenessCheckerList.FromSqlRaw(
                 "dbo.usp_CompletenessChecker_List @sCulture",
                                sCultureParam).ToList();
        }

        public IEnumerable<usp_CompletenessChecker_List_Result> usp_CompletenessChecker_ListByObligation(int obligationId, string sCulture)
        {
            var plObligationFilterIDParam = CreateSqlParameter("plObligationFilterID", obligationId, SqlDbType.Int);
            var sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);

            return CompletenessCheckerList.FromSqlRaw(
                 "dbo.usp_CompletenessChecker_ListByObligation @plObligationFilterID, @sCulture",
                                plObligationFilterIDParam, sCultureParam).ToList();
        }

        /// <summary>
        /// The selection id is nullable, and a null id reaches the procedure as NULL through
        /// CreateSqlParameter.
        /// </summary>
        public IEnumerable<usp_CompletenessChecker_ListBySelection_Result> usp_CompletenessChecker_ListBySelection(int? plSelectionID, string sCulture)
        {
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            var sCultureParam = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);

            return CompletenessCheckerListBySelection.FromSqlRaw(
                 "dbo.usp_CompletenessChecker_ListBySelection @plSelectionID, @sCulture",
                                plSelectionIDParam, sCultureParam).ToList();
        }

        /// <summary>
        /// Both dates are sent as SqlDbType.DateTime, whose range begins in 1753, so a value such
        /// as DateTime.MinValue cannot be sent as this parameter type.
        /// </summary>
        public IEnumerable<usp_CompletenessSummary_ListBySelection_Result> usp_CompletenessSummary_ListBySelection(int? plSelectionID, DateTime fromDate, DateTime toDate)
        {
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            // The parameter names must match the procedure's declared names, because the SQL text
            // refers to them by name (@pdtFromDate, @pdtToDate).
            var fromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            var toDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);

            return CompletenessSummaryListBySelection.FromSqlRaw(
                 "dbo.usp_CompletenessSummary_ListBySelection @plSelectionID, @pdtFromDate, @pdtToDate",
                                plSelectionIDParam, fromDateParam, toDateParam).ToList();
        }

        /// <summary>
        /// Reuses the calendar result type and its DbSet, so this procedure must return the same
        /// columns as usp_CompletenessSummary_ListForCalendar.
        /// </summary>
        public IEnumerable<usp_CompletenessSummary_ListForCalendar_Result> usp_CompletenessSummary_ListByObligation(int obligationId, DateTime fromDate, DateTime toDate)
        {
            var obligationIdParam = CreateSqlParameter("plObligationId", obligationId, SqlDbType.Int);
            var fromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            var toDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
            return CompletenessSummaryListForCalendar.FromSqlRaw(
                 "dbo.usp_CompletenessSummary_ListByObligation @plObligationId, @pdtFromDate, @pdtToDate",
                                obligationIdParam, fromDateParam, toDateParam).ToList();
        }

        /// <summary>
        /// Same date-range call as the obligation variant, but with no filter, so the range is the
        /// only input.
        /// </summary>
        public IEnumerable<usp_CompletenessSummary_ListForCalendar_Result> usp_CompletenessSummary_ListForCalendar(DateTime fromDate, DateTime toDate)
        {
            {
                var fromDateParam = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
                var toDateParam = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
                return CompletenessSummaryListForCalendar.FromSqlRaw(
                     "dbo.usp_CompletenessSummary_ListForCalendar @pdtFromDate, @pdtToDate",
                                    fromDateParam, toDateParam).ToList();
            }
        }

        /// <summary>
        /// Registers the four completeness result shapes as keyless so the DbSets above can be used
        /// with FromSqlRaw.
        /// </summary>
        private void BuildCompletenessCheckersModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<usp_CompletenessChecker_List_Result>().HasNoKey();
            modelBuilder.Entity<usp_CompletenessChecker_ListBySelection_Result>().HasNoKey();
            modelBuilder.Entity<usp_CompletenessSummary_ListBySelection_Result>().HasNoKey();
            modelBuilder.Entity<usp_CompletenessSummary_ListForCalendar_Result>().HasNoKey();

        }

        #endregion

        #region Constants

        /// <summary>
        /// Holds no stored rows; it is the mapping target for the constant procedures below.
        /// </summary>
        public DbSet<ConstantResult> ConstantResults { get; set; }

        public IEnumerable<AuditHistoryResult> GetAuditHistoryConstant(int constantId, string culture)
        {
            return AuditHistory.FromSqlRaw(
                "dbo.usp_Constant_ListHistoryAudit @p0, @p1",
                constantId, culture)
                .ToList();
        }

        public IEnumerable<ConstantResult> GetConstants()
        {
            return ConstantResults.FromSqlRaw("dbo.usp_Constant_List").ToList();
        }

        /// <summary>
        /// Returns null when the procedure yields no row. FirstOrDefault is applied after ToList,
        /// so the row is picked in memory and no SQL is composed on top of the procedure call.
        /// </summary>
        public ConstantResult GetConstant(int id)
        {
            // The id is passed positionally as @p0, and EF Core infers its SQL type from the int
            // value.
            return ConstantResults.FromSqlRaw("dbo.sp_Calc_GetConstant @p0",
                id)
                .ToList().FirstOrDefault();
        }

        /// <summary>
        /// Name lookup through its own procedure. With several matching rows the first row returned
        /// is used, and with none the result is null.
        /// </summary>
        public ConstantResult GetConstantByName(string name)
        {
            return ConstantResults.FromSqlRaw("dbo.usp_Constant_LoadByName @p0",
                name)
                .ToList().FirstOrDefault();
        }

        /// <summary>
        /// Inserts or updates a constant and returns its id. The procedure takes the incoming id
        /// and writes the resulting id back into the same parameter.
        /// </summary>
        public int SaveConstant(int id, string name, double value, string comment, UpdateUserId updateUserId)
        {
            var plConstantIDParam = CreateSqlParameter("@plConstantID", id, SqlDbType.Int);
            // InputOutput lets the procedure overwrite the value, which the method reads once the
            // command has run.
            plConstantIDParam.Direction = ParameterDirection.InputOutput;
            var psConstantNameParam = CreateSqlParameter("@psConstantName", name, SqlDbType.NVarChar);
            var pdValueParam = CreateSqlParameter("@pdValue", value, SqlDbType.Float);
            var psCommentParam = CreateSqlParameter("@psComment", comment, SqlDbType.NVarChar);
            var plUpdateUserIDParam = CreateSqlParameter("@plUpdateUserID", (int)updateUserId, SqlDbType.Int);

            // The OUT keyword in the SQL text is also needed; without it SQL Server does not copy
            // the procedure's value back into the parameter.
            Database.ExecuteSqlRaw("dbo.usp_Constant_Save @plConstantID OUT, @psConstantName, @pdValue, @psComment, @plUpdateUserID",
                plConstantIDParam, psConstantNameParam, pdValueParam, psCommentParam, plUpdateUserIDParam);
            // The cast needs the procedure to leave an integer in the parameter; DBNull here would
            // throw InvalidCastException.
            return (int)plConstantIDParam.Value;
        }

        /// <summary>
        /// Constant rows come only from procedures, so the type has no key.
        /// </summary>
        private void BuildConstantsModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<ConstantResult>().HasNoKey();
        }

        #endregion        

        #region Contacts

        /// <summary>
        /// ContactUserResult is a keyless procedure row, while tblContact is a table-mapped entity
        /// with relationships configured in BuildContactsModel.
        /// </summary>
        public DbSet<ContactUserResult> ContactUserResults { get; set; }
        public DbSet<tblContact> tblContacts { get; set; }

        /// <summary>
        /// Unlike the constant version, this passes a named parameter and takes no culture.
        /// </summary>
        public IEnumerable<AuditHistoryResult> GetAuditHistoryContact(int contactId)
        {
            var contactIdParam = CreateSqlParameter("pContactId", contactId, SqlDbType.Int);

            return AuditHistory.FromSqlRaw(
                "dbo.usp_audit_history_contacts @pContactId",
                contactIdParam)
                .ToList();
        }

        public IEnumerable<ContactUserResult> GetUsersForContact(int contactId)
        {
            return ContactUserResults.FromSqlRaw(
                "dbo.usp_Contact_ListUsers @p0",
                contactId)
                .ToList();
        }

        /// <summary>
        /// Runs a parameterless procedure and ignores the affected-row count it returns.
        /// </summary>
        public void RefreshUserContacts()
        {
            Database.ExecuteSqlRaw("dbo.sproc_RefreshUserContacts");
        }
        
        /// <summary>
        /// The id is widened to a BigInt parameter; the call reads from the ListAssociations set.
        /// </summary>
        public IEnumerable<ListAssociationsResult> GetContactAssociations(int contactId)
        {
            var contactIdParam = CreateSqlParameter("plContactID", contactId, SqlDbType.BigInt);

            return ListAssociations.FromSqlRaw("dbo.usp_Contact_ListAssociations @plContactID",
                contactIdParam)
                .ToList();
        }

        /// <summary>
        /// Both inserts and updates: a null contactId reaches the procedure as NULL through the
        /// InputOutput parameter, and the id that the procedure writes back is returned. The
        /// optional userId is also sent as NULL when absent.
        /// </summary>
        public int SaveContact(int? contactId, string name, string address, string town, string county, string country, string postcode, string email, string phoneNumber, string mobileNumber
                , string comment, UpdateUserId updateUserId, int? userId)
        {
            var plContactIDParam = CreateSqlParameter("plContactID", contactId, SqlDbType.Int);
            // Must be set before execution so the procedure's value comes back into this parameter
            // object.
            plContactIDParam.Direction = ParameterDirection.InputOutput;
            var psContactParam = CreateSqlParameter("psContact", name, SqlDbType.NVarChar);
            var psAddressParam = CreateSqlParameter("psAddress", address, SqlDbType.NVarChar);
            var psTownParam = CreateSqlParameter("psTown", town, SqlDbType.NVarChar);
            var psCountyParam = CreateSqlParameter("psCounty", county, SqlDbType.NVarChar);
            var psCountryParam = CreateSqlParameter("psCountry", country, SqlDbType.NVarChar);
            var psPostCodeParam = CreateSqlParameter("psPostCode", postcode, SqlDbType.NVarChar);
            var psEmailParam = CreateSqlParameter("psEmail", email, SqlDbType.NVarChar);
            var psPhoneParam = CreateSqlParameter("psPhone", phoneNumber, SqlDbType.NVarChar);
            var psMobileParam = CreateSqlParameter("psMobile", mobileNumber, SqlDbType.NVarChar);
            var psCommentParam = CreateSqlParameter("psComment", comment, SqlDbType.NVarChar);
            var plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            // Every string field goes through CreateSqlParameter, so a null address, phone number
            // or comment is stored as NULL.
            var plUserIDParam = CreateSqlParameter("plUserID", userId, SqlDbType.Int);

            // Parameters are bound by name, but the order in the SQL text must still follow the
            // procedure's declared parameter order, because the call passes them by position.
            Database.ExecuteSqlRaw("dbo.sp_SaveContact @plContactID OUT, @psContact, @psAddress, @psTown,@psCounty, @psCountry, @psPostCode, @psEmail, @psPhone, @psMobile, @psComment,@plUpdateUserID, @plUserID",
                plContactIDParam, psContactParam, psAddressParam, psTownParam, psCountyParam, psCountryParam, psPostCodeParam, psEmailParam, psPhoneParam, psMobileParam, psCommentParam, plUpdateUserIDParam, plUserIDParam);
            // Reads the value written by the procedure after ExecuteSqlRaw returns; it throws if
            // the procedure did not set an id.
            return (int)plContactIDParam.Value;
        }

        private void BuildContactsModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<ContactUserResult>().HasNoKey();
            // One contact has many users, linked through the lContactID foreign key on the user
            // side.
            modelBuilder.Entity<tblContact>()
                .HasMany(e => e.Users)
                .WithOne(e => e.Contact)
                .HasForeignKey(e => e.lContactID);
            // Declaring a trigger makes EF Core avoid an OUTPUT clause when saving this table,
            // which SQL Server rejects on tables that have triggers.
            modelBuilder.Entity<tblContact>()
                .ToTable(tb => tb.HasTrigger("trigger"));
            // A contact can be the responsible contact for many obligation conditions, linked
            // through lResponsibleContactId.
            modelBuilder.Entity<tblContact>()
                .HasMany(e => e.tblObligationConditions)
                .WithOne(e => e.tblContact)
                .HasForeignKey(e => e.lResponsibleContactId);
        }

        #endregion        

        #region CustomFiltering
        /// <summary>
        /// Table-backed filter sets that are queried and saved through normal LINQ and SaveChanges
        /// rather than stored procedures.
        /// </summary>
        public DbSet<tblFilter> tblFilters { get; set; }
        public DbSet<tblFilterItem> tblFilterItems { get; set; }
        public DbSet<tblFilterUdfMapping> tblFilterUdfMappings { get; set; }


        #endregion

        #region CustomForms

        /// <summary>
        /// The first seven sets are procedure result shapes, and the last three map custom form
        /// tables.
        /// </summary>
        public DbSet<usp_CustomForms_List_Result> CustomForms { get; set; }
        public DbSet<usp_CustomForms_ListForSelection_Result> CustomFormsForSelection { get; set; }
        public DbSet<usp_CustomForm_SelectionsAssignedToForm_Result> CustomFormSelectionsAssignedToForm { get; set; }
        public DbSet<usp_CustomForm_SelectionsNotAssigned_Result> CustomFormSelectionsNotAssigned { get; set; }
        public DbSet<usp_CustomForms_DataTable_DataEntry_Result> CustomFormsDataTableDataEntry { get; set; }
        public DbSet<usp_CustomForms_DataTable_GetLatestData_Result> CustomFormsDataTableGetLatestData { get; set; }
        public DbSet<usp_CustomForms_DataTable_List_Result> CustomFormsDataTableList { get; set; }

        /// <summary>
        /// tblCustomForm and the Schedule6 tables are ordinary entities, so they can be tracked and
        /// saved.
        /// </summary>
        public DbSet<tblCustomForm> tblCustomForms { get; set; }
        public DbSet<tblCustomForm_Schedule6> Schedule6CustomForms { get; set; }
        public DbSet<tblCustomForm_Schedule6_Breaches> tblCustomForm_Schedule6_Breaches { get; set; }

        /// <summary>
        /// Lists all custom forms through a parameterless procedure and materialises the rows at
        /// once.
        /// </summary>
        public IEnumerable<usp_CustomForms_List_Result> usp_CustomForms_List()
        {
            return CustomForms.FromSqlRaw(
                "dbo.usp_CustomForms_List").ToList();
        }

        /// <summary>
        /// A null selection id is sent as NULL; the rows come back through the
        /// CustomFormsForSelection set.
        /// </summary>
        public IEnumerable<usp_CustomForms_ListForSelection_Result> usp_CustomForms_ListForSelection(int? pSelectionID)
        {
            var plSelectionID = CreateSqlParameter("plSelectionID", pSelectionID, SqlDbType.Int);
            return CustomFormsForSelection.FromSqlRaw(
                "dbo.usp_CustomForms_ListForSelection @plSelectionID",
                plSelectionID).ToList();
        }
        #endregion

    }
}

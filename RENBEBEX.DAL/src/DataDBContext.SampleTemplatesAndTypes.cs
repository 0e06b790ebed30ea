/*
 * Extends the EF Core context with thin wrappers around SQL Server stored procedures: sample
 * templates with their folders, variables, suites, containers and preservatives; container types;
 * sample types; and audit and association lookups for scheduled tasks. Commands run through
 * Database.ExecuteSqlRaw, taking either positional values that EF Core binds as @p0, @p1 and so
 * on, or named SqlParameters built by CreateSqlParameter. Saves return the row id through an
 * InputOutput parameter that is read after the call. Queries run FromSqlRaw on a DbSet and finish
 * with ToList, so each call hits the database at once. The two private Build…Model methods
 * configure the result and table types on a ModelBuilder.
 */
using System.Data;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Entities.Contacts;
using RENBEBEX.DAL.Entities.Dashboards;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Entities.SamplePoints;
using RENBEBEX.DAL.Entities.Samples;
using RENBEBEX.DAL.Entities.SampleTemplates;
using RENBEBEX.DAL.Entities.SampleTypes;
using RENBEBEX.DAL.Entities.ScheduledTasks;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Results.Contacts;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.Dashboards;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.SamplePoints;
using RENBEBEX.DAL.Results.SampleTemplates;
using RENBEBEX.DAL.Results.SampleTypes;
using RENBEBEX.DAL.Results.ScheduledTasks;
using RENBEBEX.DAL.Results.Selections;
using Microsoft.Data.SqlClient;


namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        /// <summary>
        /// Result set for usp_SampleType_ListSelected, read by GetSampleTypesForSelection below.
        /// </summary>
        public DbSet<SelectionSampleTypeResult> SelectionSampleTypeResult { get; set; }

        #region DETCodesAndLookups

        #region SampleTemplates
        public void AddToSampleTemplateFolder(int folderId, int sampleTemplateId)
        {
            Database.ExecuteSqlRaw("dbo.usp_SampleTemplateFolder_AddSampleTemplate @p0, @p1", folderId, sampleTemplateId);
        }

        /// <summary>
        /// The procedure receives the variable id first and the template id second, the reverse of
        /// this method's parameter order. The order value goes in third.
        /// </summary>
        public void AddSampleTemplateVariable(int sampleTemplateId, int variableId, int order)
        {
            this.Database.ExecuteSqlRaw("dbo.usp_DetCode_AddVariable @p0, @p1, @p2", variableId, sampleTemplateId, order);
        }
        public void AddSampleTemplateVariableSuite(int sampleTemplateId, int variableSuiteId)
        {
            this.Database.ExecuteSqlRaw("dbo.usp_DetCode_AddSuite @p0, @p1", variableSuiteId, sampleTemplateId);
        }
        /// <summary>
        /// Calls the same procedure as DeleteSampleTemplate. The two methods differ only in the
        /// third argument: 2 here, 1 there.
        /// </summary>
        public void ArchiveSampleTemplate(int sampleTemplateId, UpdateUserId userId)
        {
            this.Database.ExecuteSqlRaw("dbo.usp_DetCode_Delete @p0, @p1, @p2", sampleTemplateId, (int)userId, 2);
        }        
        /// <summary>
        /// Passes 1 as the third argument to usp_DetCode_Delete. The user id is cast from
        /// UpdateUserId to int for binding.
        /// </summary>
        public void DeleteSampleTemplate(int sampleTemplateId, UpdateUserId userId)       
        {
            this.Database.ExecuteSqlRaw("dbo.usp_DetCode_Delete @p0, @p1, @p2", sampleTemplateId, (int)userId, 1);
        }

        /// <summary>
        /// Removes a folder by id only. No user id is recorded.
        /// </summary>
        public void DeleteSampleTemplateFolder(int folderId)
        {
            this.Database.ExecuteSqlRaw("dbo.usp_SampleTemplateFolder_Delete @p0", folderId);
        }        

        public int AddPreservative(string preservativeName, UpdateUserId updateUserId)
        {
            // InputOutput is needed so that the seeded value is sent and the procedure's new value
            // can be read from Value after execution.
            var preservativeId = CreateSqlParameter("plPreservativeID", -1, SqlDbType.Int);
            preservativeId.Direction = ParameterDirection.InputOutput;

            var name = CreateSqlParameter("psPreservative", preservativeName, SqlDbType.NVarChar);
            var userId = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);

            // The OUT keyword in the command text is what makes SQL Server return the parameter's
            // value. Without it, Value would still hold -1.
            Database.ExecuteSqlRaw("dbo.usp_DetCode_AddPreservative @plPreservativeID OUT, @psPreservative, @plUpdateUserID", 
                preservativeId, name, userId);

            // If the procedure leaves the parameter as DBNull, this unboxing cast throws
            // InvalidCastException.
            return (int)preservativeId.Value;
        }
        /// <summary>
        /// Runs the same procedure as AddPreservative, but seeds the in/out id with the existing
        /// preservativeId instead of -1. It returns whatever id the procedure writes back.
        /// </summary>
        public int UpdatePreservative(int preservativeId, string preservativeName, UpdateUserId updateUserId)
        {
            var id = CreateSqlParameter("plPreservativeID", preservativeId, SqlDbType.Int);
            id.Direction = ParameterDirection.InputOutput;

            var name = CreateSqlParameter("psPreservative", preservativeName, SqlDbType.NVarChar);
            var userId = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);

            // The command text and parameter shape are identical to AddPreservative. Only the
            // seeded id differs.
            Database.ExecuteSqlRaw("dbo.usp_DetCode_AddPreservative @plPreservativeID OUT, @psPreservative, @plUpdateUserID",
                id, name, userId);

            return (int)id.Value;
        }

        /// <summary>
        /// Mirrors AddToSampleTemplateFolder, with the same argument order: folder first, then
        /// template.
        /// </summary>
        public void RemoveFromSampleTemplateFolder(int folderId, int sampleTemplateId)
        {
            Database.ExecuteSqlRaw("dbo.usp_SampleTemplateFolder_RemoveSampleTemplate @p0, @p1", folderId, sampleTemplateId);
        }
        /// <summary>
        /// Takes only the template id, so it acts on every suite link the procedure finds for that
        /// template, not on a single suite.
        /// </summary>
        public void RemoveSampleTemplateVariableSuites(int sampleTemplateId)
        {
            Database.ExecuteSqlRaw("dbo.usp_DetCode_RemoveSuite @p0", sampleTemplateId);
        }

        public int SaveSampleTemplateFolder(int folderId, string name, UpdateUserId updateUserId)
        {
            var id = CreateSqlParameter("plSampleTemplateFolderID", folderId, SqlDbType.Int);
            id.Direction = ParameterDirection.InputOutput;

            var folder = CreateSqlParameter("psFolder", name, SqlDbType.NVarChar);
            var userId = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            
            // Parameters are bound by name here, so their order in the argument list need not
            // match the text, but each name must match one placeholder.
            Database.ExecuteSqlRaw("dbo.usp_SampleTemplateFolder_Save @plSampleTemplateFolderID OUT, @psFolder, @plUpdateUserID",
                id, folder, userId);

            return (int)id.Value;
        }

        /// <summary>
        /// Sends all four values positionally to usp_DetCode_AddContainer. No user id is passed.
        /// </summary>
        public void UpdateSampleTemplateContainer(int sampleTemplateId, int containerTypeId, int preservativeId, int quantity)
        {
            Database.ExecuteSqlRaw("dbo.usp_DetCode_AddContainer @p0, @p1, @p2, @p3", sampleTemplateId, containerTypeId, preservativeId, quantity);
        }

        #endregion

        #region containerTypes & preservatives

        /// <summary>
        /// Returns null when the load procedure yields no rows, because FirstOrDefault runs on the
        /// materialized list.
        /// </summary>
        public ContainerTypeResult GetContainerType(int containerTypeId)
        {
            // ToList runs the procedure before FirstOrDefault, so the whole result set is read and
            // only its first row is kept.
            return (from t in (ContainerType.FromSqlRaw("dbo.usp_ContainerType_Load @p0", containerTypeId)).ToList() select t).FirstOrDefault();
        }

        /// <summary>
        /// Same pattern as AddPreservative: the id parameter is seeded with -1 and returned after
        /// the procedure writes it. Label and volume are sent as NVarChar strings.
        /// </summary>
        public int AddContainerType(string containerTypeName, string label, string volume, UpdateUserId updateUserId)
        {
            var containerTypeId = CreateSqlParameter("plContainerTypeID", -1, SqlDbType.Int);
            containerTypeId.Direction = ParameterDirection.InputOutput;

            var name = CreateSqlParameter("psContainerType", containerTypeName, SqlDbType.NVarChar);
            var lbl = CreateSqlParameter("psLabel", label, SqlDbType.NVarChar);
            var vol = CreateSqlParameter("psVolume", volume, SqlDbType.NVarChar);
            var userId = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);

            // Five named parameters, with OUT on the id so that the assigned id comes back.
            Database.ExecuteSqlRaw("dbo.usp_DetCode_AddContainerType @plContainerTypeID OUT, @psContainerType, @psLabel, @psVolume, @plUpdateUserID",
                containerTypeId, name, lbl, vol, userId);

            return (int)containerTypeId.Value;
        }
        /// <summary>
        /// Reuses usp_DetCode_AddContainerType, seeding the in/out id with the given
        /// containerTypeId instead of -1.
        /// </summary>
        public int UpdateContainerType(int containerTypeId, string containerTypeName, string label, string volume, UpdateUserId updateUserId)
        {
            var id = CreateSqlParameter("plContainerTypeID", containerTypeId, SqlDbType.Int);
            id.Direction = ParameterDirection.InputOutput;

            var name = CreateSqlParameter("psContainerType", containerTypeName, SqlDbType.NVarChar);
            var lbl = CreateSqlParameter("psLabel", label, SqlDbType.NVarChar);
            var vol = CreateSqlParameter("psVolume", volume, SqlDbType.NVarChar);
            var userId = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);

            Database.ExecuteSqlRaw("dbo.usp_DetCode_AddContainerType @plContainerTypeID OUT, @psContainerType, @psLabel, @psVolume, @plUpdateUserID",
                id, name, lbl, vol, userId);

            return (int)id.Value;
        }

        #endregion
        #endregion

        /// <summary>
        /// Configures sample template types on the supplied ModelBuilder. Keyless types can be read
        /// from FromSqlRaw but are never tracked or saved by SaveChanges.
        /// </summary>
        private void BuildSampleTemplatesModel(ModelBuilder modelBuilder)
        {
            // The result types from here through EQuoteLogResult are marked keyless because they
            // only receive procedure output.
            modelBuilder.Entity<ContainerTypeResult>().HasNoKey();
            modelBuilder.Entity<PreservativeResult>().HasNoKey();
            modelBuilder.Entity<SampleTemplateContainerResult>().HasNoKey();
            modelBuilder.Entity<SampleTemplateCostHistoryResult>().HasNoKey();
            modelBuilder.Entity<SampleTemplateFolderResult>().HasNoKey();
            modelBuilder.Entity<SampleTemplateResult>().HasNoKey();
            modelBuilder.Entity<SampleTemplateVariableResult>().HasNoKey();
            modelBuilder.Entity<SampleTemplateVariableSuiteResult>().HasNoKey();
            modelBuilder.Entity<EQuoteResult>().HasNoKey();
            modelBuilder.Entity<EQuoteLogResult>().HasNoKey();
            // Composite key of container type, template and preservative. Two rows for the same
            // template and container type are distinct when their preservatives differ.
            modelBuilder.Entity<SampleTemplateContainer>().HasKey(e => new
            {
                e.ContainerTypeId,
                e.SampleTemplateId,
                e.PreservativeId
            });

            // The table entity keys on its own lPreservativeID column.
            modelBuilder.Entity<tblPreservative>()
                .HasKey(x => x.lPreservativeID);

            // One row per template and variable pair, so the same variable cannot be linked twice
            // to one template.
            modelBuilder.Entity<SampleTemplateVariable>().HasKey(x => new
            {
                x.SampleTemplateId,
                x.VariableId
            });

            // https://stackoverflow.com/questions/39307744/ef-code-first-how-to-set-unicode-false-for-all-fields-in-all-tables
            modelBuilder.Entity<SampleTemplate>()
                        .Property(e => e.Name)
                        .IsUnicode(false);

            // Like Name above, Description is mapped as non-Unicode, which makes it varchar rather
            // than nvarchar on SQL Server.
            modelBuilder.Entity<SampleTemplate>()
                        .Property(e => e.Description)
                        .IsUnicode(false);
        }

        /// <summary>
        /// Sets filled by the sample type queries below. All except SampleTypes are configured as
        /// keyless in BuildSampleTypesModel.
        /// </summary>
        public DbSet<SampleType> SampleTypes { get; set; }
        public DbSet<SampleTypeSpecialRuleResult> SampleTypeSpecialRule { get; set; }
        public DbSet<QAQCSampleTypeResult> QAQCSampleType { get; set; }
        public DbSet<ValidateSampleTypeResolutionResult> ValidateSampleType { get; set; }
        public DbSet<usp_Lists_SampleTypesForUser_Result> SampleTypesForUser { get; set; }
        public DbSet<usp_Lists_SampleTypes_Result> ListSampleTypeResults { get; set; }
        public DbSet<NoSampleTypeResult> NoSampleTypeResult { get; set; }
        public DbSet<sproc_WEB_GiveMeSampleTypeListForMDEBySelection_Result> SampleTypeListForMDEBySelection { get; set; }
        public DbSet<CheckSampleTypeNameResult> CheckSampleTypeNameResult { get; set; }

        /// <summary>
        /// Runs usp_SampleType_List with no parameters and returns the materialized list.
        /// </summary>
        public IEnumerable<SampleType> GetSampleTypes()
        {
            return SampleTypes.FromSqlRaw("dbo.usp_SampleType_List").ToList();
        }

        /// <summary>
        /// Returns null when no sample type matches the id.
        /// </summary>
        public SampleType GetSampleType(int sampleTypeId)
        {
            return (from t in (SampleTypes.FromSqlRaw("dbo.usp_SampleType_Load @p0", sampleTypeId).ToList()) select t).FirstOrDefault();
        }

        public IEnumerable<SampleTypeSpecialRuleResult> GetSampleTypeSpecialRules()
        {
            return SampleTypeSpecialRule.FromSqlRaw("dbo.usp_SampleTypeSpecialRule_List").ToList();
        }

        /// <summary>
        /// Calls usp_VisitRecord_ListQAQC with the flag pair (true, false). The replicate variant
        /// sends (false, true).
        /// </summary>
        public IEnumerable<QAQCSampleTypeResult> GetVisitRecordQAQCBlankSampleTypes(int monitoringScheduleId)
        {
            return QAQCSampleType.FromSqlRaw("dbo.usp_VisitRecord_ListQAQC @p0, @p1, @p2", monitoringScheduleId, true, false).ToList();
        }

        /// <summary>
        /// Same procedure and result set as the blank variant, with the two boolean flags swapped.
        /// </summary>
        public IEnumerable<QAQCSampleTypeResult> GetVisitRecordQAQCReplicateSampleTypes(int monitoringScheduleId)
        {
            return QAQCSampleType.FromSqlRaw("dbo.usp_VisitRecord_ListQAQC @p0, @p1, @p2", monitoringScheduleId, false, true).ToList();

        }

        /// <summary>
        /// Binds the culture by name as NVarChar. The value reaches the procedure as passed.
        /// </summary>
        public IEnumerable<usp_Lists_SampleTypes_Result> usp_Lists_SampleTypes(string psCulture)
        {
            var culture = CreateSqlParameter("psCulture", psCulture, SqlDbType.NVarChar);

            return ListSampleTypeResults.FromSqlRaw("dbo.usp_Lists_SampleTypes @psCulture", culture).ToList();
        }

        /// <summary>
        /// The group ids are flattened into a single comma-separated string. For example, two Guids
        /// a and b are sent as "a,b". string.Join throws ArgumentNullException if userGroupIds is
        /// null.
        /// </summary>
        public IEnumerable<usp_Lists_SampleTypesForUser_Result> GetSampleTypesForUser(string culture, Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
        {
            return SampleTypesForUser.FromSqlRaw("dbo.usp_Lists_SampleTypesForUser @p0, @p1, @p2, @p3, @p4", culture, userId, roleName, string.Join(",", userGroupIds), desktopUserId).ToList();
        }

        /// <summary>
        /// plAutoImportID is nullable and goes through CreateSqlParameter as an Int parameter.
        /// </summary>
        public IEnumerable<CheckSampleTypeNameResult> CheckSampleTypeName(string psCheck, int? plAutoImportID)
        {
            var check = CreateSqlParameter("psCheck", psCheck, SqlDbType.NVarChar);
            var importId = CreateSqlParameter("plAutoImportID", plAutoImportID, SqlDbType.Int);

            return CheckSampleTypeNameResult.FromSqlRaw("dbo.usp_CheckName_SampleType @psCheck, @plAutoImportID", check, importId).ToList();
        }

        /// <summary>
        /// Binds the nullable selection id by name. The method name matches the procedure name it
        /// calls.
        /// </summary>
        public IEnumerable<sproc_WEB_GiveMeSampleTypeListForMDEBySelection_Result> sproc_WEB_GiveMeSampleTypeListForMDEBySelection(int? plSelectionID)
        {
            var selection = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);

            return SampleTypeListForMDEBySelection.FromSqlRaw("dbo.sproc_WEB_GiveMeSampleTypeListForMDEBySelection @plSelectionID", selection).ToList();
        }

        public int SaveSampleType(int id, string name, string description, int? specialId, UpdateUserId updateUserId)
        {
            var typeId = CreateSqlParameter("plSampleTypeID", id, SqlDbType.Int);
            typeId.Direction = ParameterDirection.InputOutput;

            var type = CreateSqlParameter("psSampleType", name, SqlDbType.NVarChar);
            var desc = CreateSqlParameter("psDescription", description, SqlDbType.NVarChar);
            // specialId is nullable and is sent as the special rule id.
            var ruleId = CreateSqlParameter("plSampleTypeSpecialRuleID", specialId, SqlDbType.Int);
            var userId = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);

            // A lowercase "out" is accepted by SQL Server the same as OUT and is what returns the
            // id.
            Database.ExecuteSqlRaw("dbo.usp_SampleType_Save @plSampleTypeID out, @psSampleType, @psDescription, @plSampleTypeSpecialRuleID, @plUpdateUserID",
                typeId, type, desc, ruleId, userId);

            return (int)typeId.Value;
        }

        /// <summary>
        /// ToList runs the procedure immediately. The select that projects each row to
        /// lSampleTypeId is applied lazily to that in-memory list.
        /// </summary>
        public IEnumerable<int> GetNoSampleTypeForSelection(int? selectionId)
        {
            // selectionId is bound positionally as @p0 even when it is null.
            return (from t in (NoSampleTypeResult.FromSqlRaw("dbo.usp_SampleType_IncludeBlanks @p0", selectionId).ToList()) select t.lSampleTypeId);
        }

        /// <summary>
        /// Named-parameter counterpart to GetNoSampleTypeForSelection, returning full rows from
        /// usp_SampleType_ListSelected.
        /// </summary>
        public IEnumerable<SelectionSampleTypeResult> GetSampleTypesForSelection(int? plSelectionID)
        {
            var selection = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);

            return SelectionSampleTypeResult.FromSqlRaw("dbo.usp_SampleType_ListSelected @plSelectionID", selection).ToList();
        }

        /// <summary>
        /// Marks the sample type result sets as keyless and configures the one-to-one link between
        /// SampleType and SamplePoint.
        /// </summary>
        private void BuildSampleTypesModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<CheckSampleTypeNameResult>().HasNoKey();
            modelBuilder.Entity<QAQCSampleTypeResult>().HasNoKey();
            modelBuilder.Entity<SampleTypeSpecialRuleResult>().HasNoKey();
            modelBuilder.Entity<sproc_WEB_GiveMeSampleTypeListForMDEBySelection_Result>().HasNoKey();
            modelBuilder.Entity<usp_Lists_SampleTypes_Result>().HasNoKey();
            modelBuilder.Entity<usp_Lists_SampleTypesForUser_Result>().HasNoKey();
            modelBuilder.Entity<NoSampleTypeResult>().HasNoKey();

            // With NoAction, deleting one side of the pair does not remove the other through the
            // database's foreign key.
            modelBuilder.Entity<SampleType>()
                .HasOne(e => e.SamplePoint)
                .WithOne(e => e.SampleType)
                .OnDelete(DeleteBehavior.NoAction);
        }        

        /// <summary>
        /// Sets for scheduled task results and tables. The two methods below read from AuditHistory
        /// and ListAssociations.
        /// </summary>
        public DbSet<usp_TaskRecord_Load_Result> TaskRecord { get; set; }
        public DbSet<ScheduledTaskFolderResult> ScheduledTaskFolder { get; set; }
        public DbSet<ScheduledTaskLinkedResult> ScheduledTaskLinked { get; set; }
        public DbSet<usp_TaskRecord_ListPredictedBySelection_Result> TaskRecordPredictedBySelection { get; set; }
        public DbSet<GetLinkableScheduledTasksResult> LinkableScheduledTasks { get; set; }
        public DbSet<usp_ScheduledTask_List_Result> ScheduledTask { get; set; }
        public DbSet<tblScheduledTaskFolder> TblScheduledTaskFolder { get; set; }
        public DbSet<tblScheduledTask> TblScheduledTask { get; set; } 
        public DbSet<TblImporterEventGroup> TblEventGroups { get; set; }
        public DbSet<TblImporterEvent> TblImportEvents { get; set; }
        public DbSet<TaskRecordByDateResult> TaskRecordByDate { get; set; }

        /// <summary>
        /// Returns audit rows for one scheduled task from usp_audit_history_scheduledtasks.
        /// </summary>
        public IEnumerable<AuditHistoryResult> GetAuditHistoryScheduledTasks(int scheduledTaskId)
        {
            return AuditHistory.FromSqlRaw("dbo.usp_audit_history_scheduledtasks @p0", scheduledTaskId).ToList();
        }        

        /// <summary>
        /// Lists the associations of one scheduled task as ListAssociationsResult rows.
        /// </summary>
        public IEnumerable<ListAssociationsResult> GetScheduledTaskAssociations(int scheduledTaskId)
        {
            // The procedure name has no schema prefix, so SQL Server resolves it through the
            // connection user's default schema.
            return ListAssociations.FromSqlRaw("usp_ScheduledTask_ListAssociations @p0", scheduledTaskId).ToList();
        }
    }
}

/*
 * Maps keyless query-result types, composite keys and relationships into the EF Core model, and
 * wraps stored procedures and one table-valued function behind typed methods for object access
 * control and selections. Read methods run raw SQL through a DbSet's FromSqlRaw and materialise
 * the rows at once, while write methods go through Database.ExecuteSqlRaw and discard the returned
 * row count. Collections of ids are flattened into comma-separated strings before they are passed,
 * so the procedures receive one string argument per list. The two Build methods take the
 * ModelBuilder and only shape the model if they are called while it is being built.
 */
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Entities.DataSources;
using RENBEBEX.DAL.Entities.Contacts;
using RENBEBEX.DAL.Entities.ScheduledTasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.SamplePoints;
using RENBEBEX.DAL.Results.ScheduledTasks;
using RENBEBEX.DAL.Results.Selections;
using RENBEBEX.DAL.Results.Variables;
using RENBEBEX.DAL.Entities.Selections;
using RENBEBEX.DAL.Entities.Security;
using System.Data;
using RENBEBEX.DAL.Results.DataSources;
using RENBEBEX.DAL.Results.Security;
using RENBEBEX.DAL.Entities.Sites;
using RENBEBEX.DAL.Results.Sites;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        #region local db sets

        /// <summary>
        /// Configures the scheduled-task part of the model: keyless result shapes, a trigger
        /// declaration and two join tables with composite keys that link tasks to folders and to
        /// contacts.
        /// </summary>
        private void BuildScheduledTasksModel(ModelBuilder modelBuilder)
        {
            // Keyless types can only be read from raw SQL or views; EF never tracks, inserts or
            // updates them, so the procedure's column names must match the result properties.
            modelBuilder.Entity<GetLinkableScheduledTasksResult>().HasNoKey();
            modelBuilder.Entity<ScheduledTaskFolderResult>().HasNoKey();
            modelBuilder.Entity<ScheduledTaskLinkedResult>().HasNoKey();
            modelBuilder.Entity<TaskRecordByDateResult>().HasNoKey();
            modelBuilder.Entity<usp_ScheduledTask_List_Result>().HasNoKey();
            modelBuilder.Entity<usp_TaskRecord_ListPredictedBySelection_Result>().HasNoKey();
            modelBuilder.Entity<usp_TaskRecord_Load_Result>().HasNoKey();

            // Declaring a trigger makes EF Core stop using an OUTPUT clause when it saves this
            // table, because SQL Server rejects OUTPUT without INTO on tables that have triggers.
            // The declared name is not used to pick a save strategy.
            modelBuilder.Entity<tblScheduledTask>().ToTable(tb =>
            {
                tb.HasTrigger("trigger");
            });

            // The folder/task pair is the key, so a task can sit in a given folder at most once,
            // and adding the same pair twice fails when changes are saved.
            modelBuilder.Entity<tblScheduledTaskFolder_ScheduledTask>().HasKey(e => new
            {
                lScheduledTaskFolderId = e.lScheduledTaskFolderId,
                lScheduledTaskId = e.lScheduledTaskId
            });

            // The task/contact pair keys the email link, so one contact is attached to one task at
            // most once.
            modelBuilder.Entity<tblScheduledTask_EmailAddress>().HasKey(e => new
            {
                ScheduledTaskId = e.ScheduledTaskId,
                ContactId = e.ContactId
            });

            // This and the next mapping make the email table an explicit many-to-many join between
            // tasks and contacts, each side with its own navigation collection.
            modelBuilder.Entity<tblScheduledTask_EmailAddress>()
                .HasOne(e => e.tblScheduledTask)
                .WithMany(e => e.tblScheduledTask_EmailAddresses)
                .HasForeignKey(e => e.ScheduledTaskId);

            modelBuilder.Entity<tblScheduledTask_EmailAddress>()
                .HasOne(e => e.tblContact)
                .WithMany(e => e.tblScheduledTask_EmailAddresses)
                .HasForeignKey(e => e.ContactId);

            // These two mappings do the same for folders and tasks, using the l-prefixed columns
            // as the foreign keys.
            modelBuilder.Entity<tblScheduledTaskFolder_ScheduledTask>()
                .HasOne(e => e.tblScheduledTaskFolder)
                .WithMany(e => e.tblScheduledTaskFolder_ScheduledTasks)
                .HasForeignKey(e => e.lScheduledTaskFolderId);

            modelBuilder.Entity<tblScheduledTaskFolder_ScheduledTask>()
                .HasOne(e => e.tblScheduledTask)
                .WithMany(e => e.tblScheduledTaskFolder_ScheduledTasks)
                .HasForeignKey(e => e.lScheduledTaskId);

            // One importer event group owns many import events, linked through EventGroupId on
            // each event.
            modelBuilder.Entity<TblImporterEventGroup>()
            .HasMany(e => e.ImportEvents)
            .WithOne(e => e.Group)
            .HasForeignKey(e => e.EventGroupId);
        }
        #endregion

        #region security

        public DbSet<ObjectAccessForPrincipalityResult> ObjectAccessForPrincipality { get; set; }
        public DbSet<CheckObjectAccessResult> CheckObjectAccessResult { get; set; }
        public DbSet<CheckObjectAccessEnabledResult> CheckObjectAccessEnabledResult { get; set; }
        public DbSet<ObjectAccessActivation> ObjectAccessActivations { get; set; }
        public DbSet<PrincipalityObjectIdResult> PrincipalityObjectIds { get; set; }

        public IEnumerable<PrincipalityObjectIdResult> GetPrincipalityObjectIds(int principalityId)
        {
            return PrincipalityObjectIds.FromSqlRaw("dbo.usp_ObjectAccess_ObjectIdsForPrincipality @p0", principalityId).ToList();
        }

        public IEnumerable<ObjectAccessForPrincipalityResult> GetObjectAccessForPrincipality(int principalityId, string principalityObjectId)
        {
            // The argument order must match the procedure's parameter order, because binding is
            // purely positional.
            return ObjectAccessForPrincipality.FromSqlRaw("dbo.usp_ObjectAccess_ForPrincipality @p0, @p1", principalityId, principalityObjectId).ToList();
        }

        public bool CheckObjectAccess(Guid userId, string? roleName, IEnumerable<Guid> userGroupIds, int desktopUserId, int objectType, int objectId)
        {
            // The group ids are joined into one string, so two groups give "g1,g2" and an empty
            // list gives "". AsEnumerable keeps FirstOrDefault on the client; composing it into
            // SQL around an EXEC call would make EF try to wrap a non-composable statement.
            var result = CheckObjectAccessResult
                .FromSqlRaw("dbo.usp_ObjectAccess_Check @p0, @p1, @p2, @p3, @p4, @p5", userId, roleName, string.Join(",", userGroupIds), desktopUserId, objectType, objectId)
                .AsEnumerable().FirstOrDefault();
            // A missing row and a Found count of zero both count as no access, so only a positive
            // count grants it.
            return result != null && result.Found > 0;
        }

        public bool CheckObjectAccessRestricted(int objectType)
        {
            // Same first-row pattern as the access check, but keyed only on object type, with a
            // positive Found value meaning the type is restricted.
            var result = CheckObjectAccessResult.FromSqlRaw("dbo.usp_ObjectAccess_CheckRestricted @p0", objectType)
                .AsEnumerable().FirstOrDefault();
            return result != null && result.Found > 0;
        }

        public bool CheckObjectAccessEnabledForUserAndObjectType(Guid userId, string? roleName, IEnumerable<Guid> userGroupIds, int desktopUserId, int objectType)
        {
            // ToList pulls every row into memory before the first one is taken, which again avoids
            // composing SQL over the procedure call.
            var result = Bools.FromSqlRaw("dbo.usp_ObjectAccessActivation_CheckEnabledForUser @p0, @p1, @p2, @p3, @p4", userId, roleName, string.Join(",", userGroupIds), desktopUserId, objectType)
                .ToList().FirstOrDefault();
            // No row means false, otherwise the first row's Value decides.
            return result != null && result.Value;
        }

        public void ObjectAccessSave(int principalityId, string? principalityObjectId, int objectType, IEnumerable<int> objectIds, UpdateUserId updateUserId)
        {
            // The ids are flattened to one string, so [3, 7, 9] becomes "3,7,9". The enum update
            // user id is cast to its integer value for the procedure.
            Database.ExecuteSqlRaw("dbo.usp_ObjectAccess_Save @p0, @p1, @p2, @p3, @p4", principalityId, principalityObjectId, objectType, string.Join(",", objectIds), (int)updateUserId);
        }
        public void ObjectAccessDelete(int principalityId, string principalityObjectId, UpdateUserId updateUserId)
        {
            // Removes access entries for a principality and object id. The affected-row count from
            // ExecuteSqlRaw is ignored.
            Database.ExecuteSqlRaw("dbo.usp_ObjectAccess_Delete @p0, @p1, @p2", principalityId, principalityObjectId, (int)updateUserId);
        }

        public void ObjectAccessActivationSave(int principalityId, string principalityObjectId, int objectType, UpdateUserId updateUserId)
        {
            Database.ExecuteSqlRaw("dbo.usp_ObjectAccessActivation_Save @p0, @p1, @p2, @p3", principalityId, principalityObjectId, objectType, (int)updateUserId);
        }

        public void ObjectAccessActivationDelete(int objectType, int principalityId, string principalityObjectId, UpdateUserId updateUserId)
        {
            // Unlike the save method, objectType comes first here, and that order must match the
            // delete procedure's parameters.
            Database.ExecuteSqlRaw("dbo.usp_ObjectAccessActivation_Delete @p0, @p1, @p2, @p3", objectType, principalityId, principalityObjectId, (int)updateUserId);
        }

        /// <summary>
        /// Marks the security result shapes as keyless. ObjectAccessActivation is not configured
        /// here, so it keeps whatever mapping it gets elsewhere.
        /// </summary>
        private void BuildSecurityModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<ObjectAccessForPrincipalityResult>().HasNoKey();
            modelBuilder.Entity<CheckObjectAccessResult>().HasNoKey();
            modelBuilder.Entity<CheckObjectAccessEnabledResult>().HasNoKey();
            modelBuilder.Entity<PrincipalityObjectIdResult>().HasNoKey();
        }

        #endregion security

        #region selections/protocols
        /// <summary>
        /// Result sets for selection and protocol procedures; each type's properties must line up
        /// with the columns its procedure returns.
        /// </summary>
        public DbSet<DataSourceListSelectedResult> DataSourceSelected { get; set; }
        public DbSet<ufnSelectedSiteList_Result> SelectedSites { get; set; }
        public DbSet<SelectionAssociatedPrincipalitiesResult> SelectionAssociatedPrincipalities { get; set; }
        public DbSet<SelectionFolderWithSelectionsResult> SelectionFolderWithSelections { get; set; }
        public DbSet<usp_SelectionsAndFolders_ListForUsers_Result> SelectionsAndFoldersListForUsers { get; set; }
        public DbSet<SelectionFolderSelectionResult> SelectionFolderSelection { get; set; }
        public DbSet<usp_Variable_ListSelected_Result> VariableSelected { get; set; }
        public DbSet<usp_Selection_LoadSkipUpdate_Result> SelectionLoadSkipUpdate { get; set; }
        public DbSet<usp_Selection_Details_Result> SelectionDetails { get; set; }
        public DbSet<sproc_WEB_Selection_CurrentSelectionRow_Result> CurrentSelection { get; set; }
        public DbSet<sproc_WEB_Selection_Data_Paged_Result> SelectionDataPaged { get; set; }
        public DbSet<sproc_WEB_Selection_KML_Result> SelectionKML { get; set; }
        public DbSet<sproc_WEB_Selection_List_SamplePoint_Result> SelectionListSamplePoint { get; set; }
        public DbSet<sproc_WEB_Selection_Site_List_Result> SelectionSite { get; set; }
        public DbSet<SelectionListDataSourceResult> SelectionListDataSourceResult { get; set; }
        public DbSet<sproc_WEB_Selection_Summary_Fast_Result> SelectionSummaryFast { get; set; }
        public DbSet<SelectionVariableBySamplePointAndDateResult> SelectionVariableListBySamplePointAndDate { get; set; }

        #region new for EF

        /// <summary>
        /// These sets map real tables with keys, so rows read through them are tracked and can be
        /// saved back.
        /// </summary>
        public DbSet<tblSelectedSuite> tblSelectedSuites { get; set; }
        public DbSet<tblSelection> tblSelections { get; set; }
        public DbSet<tblSelectionFolder> tblSelectionFolders { get; set; }

        public DbSet<SelectionDataSourceResult> SelectionDataSourceResult { get; set; }
        public DbSet<SelectionDataSourceFamilyResult> SelectionDataSourceFamilyResults { get; set; }
        public DbSet<SelectionSiteResult> SelectionSiteResult { get; set; }
        public DbSet<SelectionSuiteResult> SelectionSuiteResult { get; set; }
        public DbSet<SelectionDataQualifierResult> SelectionDataQualifierResult { get; set; }
        public DbSet<SelectionDerivedGroupResult> SelectionDerivedGroupResult { get; set; }
        public DbSet<SelectionDerivedSiteResult> SelectionDerivedSiteResult { get; set; }
        public DbSet<SelectionDerivedSuiteResult> SelectionDerivedSuiteResult { get; set; }
        public DbSet<SelectionGroupResult> SelectionGroupResult { get; set; }
        public DbSet<GetTempSelectionForWebLoginResult> GetTempSelectionForWebLoginResult { get; set; }
        public DbSet<SelectionCountResult> SelectionCountResult { get; set; }
        public DbSet<SelectionSaveFromCurrentResult> SelectionSaveFromCurrentResult { get; set; }
        public DbSet<SelectionSamplePointResult> SelectionSamplePointResult { get; set; }
        public DbSet<SelectionSamplePointListResult> SelectionSamplePointListResult { get; set; }
        public DbSet<SelectionSamplePointGroupListResult> SelectionSamplePointGroupListResult { get; set; }
        public DbSet<SelectionVariableResult> SelectionVariableResult { get; set; }
        /// <summary>
        /// A second set over the same tblSelectionFolder type, so it queries the same table as
        /// tblSelectionFolders.
        /// </summary>
        public DbSet<tblSelectionFolder> SelectionFolder { get; set; }
        public DbSet<CheckSelectionNameResult> CheckSelectionNameResults { get; set; }
        public DbSet<tblSelectionOutputFilter> tblSelectionOutputFilters { get; set; }
        public DbSet<SelectionDateRangeResult> SelectionDateRangeResults { get; set; }

        public IEnumerable<ListAssociationsResult> GetSelectionAssociations(int selectionId)
        {
            return ListAssociations.FromSqlRaw("dbo.usp_Selection_ListAssociations @p0", selectionId).ToList();
        }

        public IEnumerable<tblSelectionFolder> GetFoldersForSelection(int selectionId)
        {
            // Because tblSelectionFolder is a keyed entity, rows from this procedure are tracked
            // by the context and must include every mapped column of that table.
            return SelectionFolder.FromSqlRaw("dbo.usp_SelectionFolder_ForSelection @p0", selectionId).ToList();
        }

        #endregion

        public IEnumerable<ufnSelectedSiteList_Result> ufnSelectedSiteList(int plSelectionID)
        {
            // A named parameter is used here, and its name must match the @plSelectionID
            // placeholder in the SQL text.
            var param = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            // A table-valued function is called through SELECT, which is composable, unlike the
            // EXEC-style procedure calls elsewhere.
            return SelectedSites.FromSqlRaw("select * from dbo.ufnSelectedSiteList(@plSelectionID)", param).ToList();
        }

        public IEnumerable<SelectionAssociatedPrincipalitiesResult> GetUsersRolesAndGroupsForSelection(int selectionId)
        {
            return SelectionAssociatedPrincipalities.FromSqlRaw("dbo.usp_Selection_AssociatedPrincipalities @p0", selectionId).ToList();
        }

        public IEnumerable<SelectionFolderWithSelectionsResult> usp_SelectionFolder_GlobalFoldersWithSelections()
        {
            // The interpolated string has no holes, so the procedure runs with no parameters at
            // all.
            return SelectionFolderWithSelections.FromSqlRaw($"dbo.usp_SelectionFolder_GlobalFoldersWithSelections").ToList();
        }

        public IEnumerable<usp_SelectionsAndFolders_ListForUsers_Result> GetSelectionsAndFoldersListForUsers(Guid userId, string role, IEnumerable<Guid> userGroupIds, int desktopUserId)
        {
            // Same flattening as the access checks: the group ids arrive as one comma-separated
            // string, in the order they were enumerated.
            return SelectionsAndFoldersListForUsers.FromSqlRaw("dbo.usp_SelectionsAndFolders_ListForUsers @p0, @p1, @p2, @p3", userId, role, String.Join(",", userGroupIds), desktopUserId).ToList();
        }

        public IEnumerable<SelectionFolderSelectionResult> usp_SelectionFolder_ListUnselectedSelections(int selectionFolderId, int userId)
        {
            // Named parameters bind by name, so their order in the argument list does not matter
            // here.
            return SelectionFolderSelection.FromSqlRaw("dbo.usp_SelectionFolder_ListUnselectedSelections @plSelectionFolderID, @plUserID",
                CreateSqlParameter("plSelectionFolderID", selectionFolderId, SqlDbType.Int),
                CreateSqlParameter("plUserID", userId, SqlDbType.Int)).ToList();
        }

        public IEnumerable<CheckDeleteResult> usp_Selection_CheckDelete(int? plSelectionID)
        {
            // The id is nullable, and the same nullable id is passed through to the procedure
            // unchanged.
            var param = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            return CheckDelete.FromSqlRaw("dbo.usp_Selection_CheckDelete @plSelectionID", param).ToList();
        }

        public IEnumerable<usp_Selection_Details_Result> usp_Selection_Details(int? plSelectionID)
        {
            var param = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            return SelectionDetails.FromSqlRaw("dbo.usp_Selection_Details @plSelectionID", param).ToList();
        }

        /// <summary>
        /// Follows the same single-parameter pattern as the details call, but reads rows shaped as
        /// the skip-update result.
        /// </summary>
        public IEnumerable<usp_Selection_LoadSkipUpdate_Result> usp_Selection_LoadSkipUpdate(int? plSelectionID)
        {
            var param = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            return SelectionLoadSkipUpdate.FromSqlRaw("dbo.usp_Selection_LoadSkipUpdate @plSelectionID", param).ToList();
        }
        #endregion selections/protocols
    }
}

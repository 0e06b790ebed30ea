/*
 * Exposes stored procedures for predefined calculations, report access logging, sample points,
 * sample point groups and sample point types as methods on the EF Core context. Read methods run
 * an EXEC through FromSqlRaw on a DbSet whose type matches the procedure's result columns, then
 * materialize the rows with ToList. Write methods use ExecuteSqlRaw, and one of them reads back an
 * output parameter. Arguments go either positionally as @p0, @p1 values or as named SqlParameter
 * objects from CreateSqlParameter, and id lists are flattened into comma-separated strings before
 * being sent.
 */
using RENBEBEX.DAL.Results.Calculations;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Reporting;
using RENBEBEX.DAL.Results.SamplePointGroups;
using RENBEBEX.DAL.Results.SamplePoints;
using RENBEBEX.DAL.Results.SamplePointTypes;
using RENBEBEX.DAL.Enums;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        #region Query Tables

        /// <summary>
        /// EF Core assigns DbSet properties when the context is constructed, so null! only silences
        /// the nullable warning. These sets give FromSqlRaw a typed target for procedure rows.
        /// </summary>
        public DbSet<usp_SamplePoint_ListSelected_Result> SamplePointSelected { get; set; } = null!;
        public DbSet<usp_Lists_GroupsForUser_Result> GroupsForUser { get; set; } = null!;

        #endregion

        #region Predefined Calcs

        /// <summary>
        /// EF Core turns the trailing arguments into parameters p0 and p1 in order, so the suite id
        /// must come before the calculation id to match the procedure. The affected-row count is
        /// discarded.
        /// </summary>
        public void AddPredefinedCalculationForCalculationSuite(int calculationSuiteId, int predefinedCalculationId)
        {
            Database.ExecuteSqlRaw("dbo.sp_AddCalcSuiteCalcLink @p0, @p1", calculationSuiteId, predefinedCalculationId);
        }

        /// <summary>
        /// Uses the same positional binding as the add method: suite id first, then calculation id.
        /// </summary>
        public void RemovePredefinedCalculationForCalculationSuite(int calculationSuiteId, int predefinedCalculationId)
        {
            Database.ExecuteSqlRaw("dbo.sp_RemoveCalcSuiteCalcLink @p0, @p1", calculationSuiteId, predefinedCalculationId);
        }

        /// <summary>
        /// status binds to p0 and excludeInactive to p1. ToList runs the procedure immediately, so
        /// callers get a filled list rather than a deferred query tied to this context.
        /// </summary>
        public IEnumerable<CalcListResult> GetPredefinedCalculations(int status, bool excludeInactive)
        {
            return CalcList
                .FromSqlRaw("dbo.usp_Calc_ListCustom @p0, @p1", status, excludeInactive)
                .ToList();
        }

        /// <summary>
        /// HasNoKey lets EF Core materialize these types from raw SQL results without a primary key
        /// column and without change tracking.
        /// </summary>
        private void BuildPredefinedCalculationsModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<PredefinedCalculationTypeResult>().HasNoKey();
            modelBuilder.Entity<PredefinedCalculationTypeParameterResult>().HasNoKey();
        }

        #endregion

        #region Reporting

        public DbSet<ReportAccessLogResult> ReportAccessLogResults { get; set; } = null!;

        /// <summary>
        /// Writes one log entry; ipAddress, storedProcedure and selectionId bind to p0, p1 and p2
        /// in that order.
        /// </summary>
        public void SaveReportAccessLog(string ipAddress, string storedProcedure, int selectionId)
        {
            Database.ExecuteSqlRaw("dbo.usp_ReportAccessLog_Save @p0, @p1, @p2", ipAddress, storedProcedure, selectionId);
        }

        /// <summary>
        /// Takes no parameters and returns every row the procedure yields, mapped onto the keyless
        /// ReportAccessLogResult.
        /// </summary>
        public IEnumerable<ReportAccessLogResult> GetReportAccessLog()
        {
            return ReportAccessLogResults.FromSqlRaw("dbo.usp_ReportAccessLog_List").ToList();
        }

        /// <summary>
        /// Registers ReportAccessLogResult as keyless so GetReportAccessLog can map procedure rows
        /// onto it.
        /// </summary>
        private void BuildReportingModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<ReportAccessLogResult>().HasNoKey();
        }

        #endregion

        #region Sample Points

        public DbSet<DeletedSamplePointResult> DeletedSamplePoint { get; set; } = null!;
        public DbSet<GetSamplePointWithStatusResult> GetSamplePointWithStatusResults { get; set; } = null!;
        public DbSet<GetSamplePointGroupWithStatusResult> GetSamplePointGroupWithStatusResults { get; set; } = null!;
        public DbSet<DeletedSamplePointGroupResult> DeletedSamplePointGroup { get; set; } = null!;

        public DbSet<GetSamplePointListResult> SamplePoint { get; set; } = null!;
        public DbSet<sp_ListSamplePointFast_Result> SamplePointFast { get; set; } = null!;
        public DbSet<SamplePointTypeResult> SamplePointType { get; set; } = null!;
        public DbSet<usp_SamplePoint_VariableSummary_Result> SamplePointVariableSummary { get; set; } = null!;
        public DbSet<ValidateSamplePointResolutionResult> ValidateSamplePoint { get; set; } = null!;
        public DbSet<usp_Lists_SamplePointsForUser_Result> SamplePointsForUser { get; set; } = null!;
        public DbSet<usp_Lists_GroupSamplePoints_Result> GroupSamplePoints { get; set; } = null!;
        public DbSet<SamplePointGroupResult> SamplePointGroup { get; set; } = null!;
        public DbSet<SamplePointGroupListResult> SamplePointGroupList { get; set; } = null!;

        public DbSet<GetLithologyResult> Lithology { get; set; } = null!;
        public DbSet<GetConstructionResult> Construction { get; set; } = null!;
        public DbSet<GetFillResult> Fill { get; set; } = null!;

        /// <summary>
        /// Unlike the result types above, these are entity types. When FromSqlRaw maps onto
        /// tblSamplePoint, the procedure must return every column that entity maps.
        /// </summary>
        public DbSet<DAL.Entities.SamplePoints.tblSamplePoint> tblSamplePoints { get; set; } = null!;
        public DbSet<DAL.Entities.SamplePointGroups.tblGroup> tblGroups { get; set; } = null!;

        public DbSet<CheckSamplePointNameResult> CheckSamplePoint { get; set; } = null!;

        /// <summary>
        /// statusId is a byte, so only values 0 to 255 can be sent as p0.
        /// </summary>
        public IEnumerable<DeletedSamplePointResult> GetSamplePointsByStatus(byte statusId)
        {
            return DeletedSamplePoint.FromSqlRaw("dbo.usp_SamplePoint_ListDeleted @p0", statusId).ToList();
        }

        /// <summary>
        /// Each SqlParameter name must match its @ placeholder in the SQL text. The group list is
        /// sent as one NVarChar string: two Guids become "guid1,guid2", and an empty sequence
        /// becomes an empty string.
        /// </summary>
        public IEnumerable<GetSamplePointWithStatusResult> GetSamplePointsForUserWithStatusFilter(int statusFilter, string cultureName, Guid userId, string roleName, IEnumerable<Guid> userGroups, int desktopUserId)
        {
            SqlParameter cultureNameParam = CreateSqlParameter("psCulture", cultureName, SqlDbType.NVarChar);
            SqlParameter userIdParam = CreateSqlParameter("pUserId", userId, SqlDbType.UniqueIdentifier);
            SqlParameter roleNameParam = CreateSqlParameter("sRoleName", roleName, SqlDbType.NVarChar);
            SqlParameter userGroupsParam = CreateSqlParameter("sUserGroupIds", string.Join(",", userGroups), SqlDbType.NVarChar);
            SqlParameter desktopUserIdParam = CreateSqlParameter("plDesktopUserId", desktopUserId, SqlDbType.Int);
            SqlParameter statusFilterParam = CreateSqlParameter("plStatusFilterID", statusFilter, SqlDbType.Int);

            return GetSamplePointWithStatusResults.FromSqlRaw(
                    "dbo.usp_SamplePoint_ListForUserAndStatus @psCulture, @pUserId, @sRoleName, @sUserGroupIds, @plDesktopUserId, @plStatusFilterID",
                    cultureNameParam, userIdParam, roleNameParam, userGroupsParam, desktopUserIdParam, statusFilterParam)
                .ToList();
        }

        /// <summary>
        /// Builds the same six parameters as the sample point version; only the procedure and the
        /// result set differ, so changes to one usually belong in both.
        /// </summary>
        public IEnumerable<GetSamplePointGroupWithStatusResult> GetSamplePointGroupsForUserWithStatusFilter(int statusFilter, string cultureName, Guid userId, string roleName, IEnumerable<Guid> userGroups, int desktopUserId)
        {
            SqlParameter cultureNameParam = CreateSqlParameter("psCulture", cultureName, SqlDbType.NVarChar);
            SqlParameter userIdParam = CreateSqlParameter("pUserId", userId, SqlDbType.UniqueIdentifier);
            SqlParameter roleNameParam = CreateSqlParameter("sRoleName", roleName, SqlDbType.NVarChar);
            SqlParameter userGroupsParam = CreateSqlParameter("sUserGroupIds", string.Join(",", userGroups), SqlDbType.NVarChar);
            SqlParameter desktopUserIdParam = CreateSqlParameter("plDesktopUserId", desktopUserId, SqlDbType.Int);
            SqlParameter statusFilterParam = CreateSqlParameter("plStatusFilterID", statusFilter, SqlDbType.Int);

            return GetSamplePointGroupWithStatusResults.FromSqlRaw(
                    "dbo.usp_Group_ListForUserAndStatus @psCulture, @pUserId, @sRoleName, @sUserGroupIds, @plDesktopUserId, @plStatusFilterID",
                    cultureNameParam, userIdParam, roleNameParam, userGroupsParam, desktopUserIdParam, statusFilterParam)
                .ToList();
        }

        /// <summary>
        /// Takes no arguments and maps each returned row onto the keyless
        /// DeletedSamplePointGroupResult.
        /// </summary>
        public IEnumerable<DeletedSamplePointGroupResult> GetDeletedSamplePointGroups()
        {
            return DeletedSamplePointGroup.FromSqlRaw("dbo.usp_Group_ListDeleted").ToList();
        }

        /// <summary>
        /// samplePointGroupId binds to p0 and the optional siteId to p1.
        /// </summary>
        public IEnumerable<GetSamplePointListResult> GetSamplePointsForSamplePointGroup(int samplePointGroupId, int? siteId)
        {
            return SamplePoint.FromSqlRaw("dbo.usp_SamplePoint_ListForSamplePointGroup @p0, @p1", samplePointGroupId, siteId).ToList();
        }

        /// <summary>
        /// Maps rows straight onto the tblSamplePoint entity, using the threshold id as p0.
        /// </summary>
        public IEnumerable<DAL.Entities.SamplePoints.tblSamplePoint> GetThresholdSamplePoints(int thresholdId)
        {
            return tblSamplePoints.FromSqlRaw("dbo.sp_ListSamplePointByThreshold @p0", thresholdId).ToList();
        }

        /// <summary>
        /// The method keeps the procedure's own name and runs it without parameters.
        /// </summary>
        public IEnumerable<sp_ListSamplePointFast_Result> sp_ListSamplePointFast()
        {
            return SamplePointFast.FromSqlRaw("dbo.sp_ListSamplePointFast").ToList();
        }

        /// <summary>
        /// Lists all types the procedure returns, with no status filter, unlike
        /// GetSamplePointTypesWithStatus.
        /// </summary>
        public IEnumerable<SamplePointTypeResult> GetSamplePointTypes()
        {
            return SamplePointType.FromSqlRaw("dbo.sp_ListSamplePointType").ToList();
        }

        /// <summary>
        /// A stored procedure EXEC cannot be composed into further SQL, so ToList runs it as
        /// written and FirstOrDefault picks the first row in memory, returning null when nothing
        /// comes back. The name slot p0 gets null and the id goes in p1.
        /// </summary>
        public SamplePointTypeResult GetSamplePointType(int samplePointTypeId)
        {
            return SamplePointType.FromSqlRaw("dbo.usp_SamplePointType_Load @p0, @p1", null, samplePointTypeId).ToList().FirstOrDefault();
        }

        /// <summary>
        /// Mirrors the id overload: the name fills p0 and the id slot p1 is null, with the same
        /// in-memory first-row pick.
        /// </summary>
        public SamplePointTypeResult GetSamplePointType(string name)
        {
            return SamplePointType.FromSqlRaw("dbo.usp_SamplePointType_Load @p0, @p1", name, null).ToList().FirstOrDefault();
        }

        /// <summary>
        /// The two flags bind to p0 and p1 in order, active before deleted.
        /// </summary>
        public IEnumerable<SamplePointTypeResult> GetSamplePointTypesWithStatus(bool includeActive, bool includeDeleted)
        {
            return SamplePointType.FromSqlRaw("dbo.usp_SamplePointType_ListForStatus @p0, @p1", includeActive, includeDeleted).ToList();
        }

        /// <summary>
        /// The id parameter starts with no input value and is marked InputOutput, so after the call
        /// it carries the id the procedure writes back. updateUserId is cast to int to fill the Int
        /// parameter.
        /// </summary>
        public int AddSamplePointType(string name, bool isViewLog, UpdateUserId updateUserId)
        {
            SqlParameter samplePointTypeIdParam = CreateSqlParameter("plSamplePointTypeID", null, SqlDbType.Int);
            // The direction has to be set before execution; otherwise the procedure's value is
            // never copied back into the parameter.
            samplePointTypeIdParam.Direction = ParameterDirection.InputOutput;
            SqlParameter nameParam = CreateSqlParameter("psSamplePointType", name, SqlDbType.NVarChar);
            SqlParameter viewLogParam = CreateSqlParameter("pbViewLog", isViewLog, SqlDbType.Bit);
            SqlParameter updateUserIdParam = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);

            // SqlClient binds named parameters by name, so the id parameter can come first in the
            // array even though its placeholder is second. OUT marks that placeholder as output in
            // the T-SQL call.
            Database.ExecuteSqlRaw("dbo.sp_AddSamplePointType @psSamplePointType, @plSamplePointTypeID OUT, @pbViewLog, @plUpdateUserID",
                samplePointTypeIdParam, nameParam, viewLogParam, updateUserIdParam);
            // Value is read only after ExecuteSqlRaw returns, because that is when the output
            // value has been copied in.
            return (int)samplePointTypeIdParam.Value;
        }

        /// <summary>
        /// All four values are input-only here, and no result is read back.
        /// </summary>
        public void UpdateSamplePointType(int samplePointTypeId, string name, bool isViewLog, UpdateUserId updateUserId)
        {
            SqlParameter samplePointTypeIdParam = CreateSqlParameter("plSamplePointTypeID", samplePointTypeId, SqlDbType.Int);
            SqlParameter nameParam = CreateSqlParameter("psSamplePointType", name, SqlDbType.NVarChar);
            SqlParameter viewLogParam = CreateSqlParameter("pbViewLog", isViewLog, SqlDbType.Bit);
            SqlParameter updateUserIdParam = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);

            Database.ExecuteSqlRaw("dbo.usp_SamplePointType_Update @plSamplePointTypeID, @psSamplePointType, @pbViewLog, @plUpdateUserID",
                samplePointTypeIdParam, nameParam, viewLogParam, updateUserIdParam);
        }

        /// <summary>
        /// The ids are joined into one string, so [3, 7, 12] is sent as "3,7,12". clearExisting
        /// goes as a Bit. Unlike the type methods, updateUserId is already a plain int.
        /// </summary>
        public void LinkSamplePointTypesToSelection(int selectionId, IEnumerable<int> samplePointTypeIds, bool clearExisting, int updateUserId)
        {
            SqlParameter selectionIdParam = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);
            SqlParameter samplePointTypeIdsParam = CreateSqlParameter("psItemList", string.Join(",", samplePointTypeIds), SqlDbType.NVarChar);
            SqlParameter clearExistingParam = CreateSqlParameter("pbClearFirst", clearExisting, SqlDbType.Bit);
            SqlParameter updateUserIdParam = CreateSqlParameter("plUpdateUserID", updateUserId, SqlDbType.Int);

            Database.ExecuteSqlRaw("dbo.usp_Selection_LinkSamplePointTypes @plSelectionID, @psItemList, @pbClearFirst, @plUpdateUserID",
                selectionIdParam, samplePointTypeIdsParam, clearExistingParam, updateUserIdParam);
        }

        /// <summary>
        /// All three lookup values are always sent. As with GetSamplePointType, the rows are
        /// materialized before FirstOrDefault, which returns null when the procedure finds nothing.
        /// </summary>
        public GetSamplePointResult GetSamplePoint(int samplePointID, string longName, string siteLongName)
        {
            SqlParameter samplePointIdParam = CreateSqlParameter("plSamplePointID", samplePointID, SqlDbType.Int);
            SqlParameter longNameParam = CreateSqlParameter("psLongName", longName, SqlDbType.NVarChar);
            SqlParameter siteLongNameParam = CreateSqlParameter("psSiteLongName", siteLongName, SqlDbType.NVarChar);

            // The procedure rows map onto the SamplePoints set, which is also used by
            // GetSiteSamplePoints below, so both share the GetSamplePointResult shape.
            return SamplePoints.FromSqlRaw("dbo.sp_LoadSamplePoint @plSamplePointID, @psLongName, @psSiteLongName", samplePointIdParam, longNameParam, siteLongNameParam).ToList().FirstOrDefault();
        }

        public IEnumerable<GetSamplePointResult> GetSiteSamplePoints(int siteId)
        {
            return SamplePoints.FromSqlRaw("dbo.sp_ListSamplePointBySite @p0", siteId).ToList();
        }

        /// <summary>
        /// The selection id is nullable and is passed as a named Int parameter rather than
        /// positionally.
        /// </summary>
        public IEnumerable<usp_SamplePoint_ListSelected_Result> usp_SamplePoint_ListSelected(int? plSelectionID)
        {
            SqlParameter plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            return SamplePointSelected.FromSqlRaw("dbo.usp_SamplePoint_ListSelected @plSelectionID", plSelectionIDParam).ToList();
        }

        /// <summary>
        /// The selection id, optional sample point id and culture code bind to p0, p1 and p2 in
        /// order.
        /// </summary>
        public IEnumerable<usp_SamplePoint_VariableSummary_Result> usp_SamplePoint_VariableSummary(int plSelectionId, int? plSamplePointId, string cultureCode)
        {
            return SamplePointVariableSummary.FromSqlRaw("dbo.usp_SamplePoint_VariableSummary @p0, @p1, @p2", plSelectionId, plSamplePointId, cultureCode).ToList();
        }

        /// <summary>
        /// Both association lookups map onto the same ListAssociations set, so the sample point and
        /// group procedures must return the same column shape.
        /// </summary>
        public IEnumerable<ListAssociationsResult> GetSamplePointAssociations(int samplePointId)
        {
            SqlParameter parameterSamplePointId = CreateSqlParameter("plSamplePointID", samplePointId, SqlDbType.Int);
            return ListAssociations.FromSqlRaw("dbo.usp_SamplePoint_ListAssociations @plSamplePointID", parameterSamplePointId).ToList();
        }

        /// <summary>
        /// Same pattern as the sample point version, keyed by group id in the plGroupID parameter.
        /// </summary>
        public IEnumerable<ListAssociationsResult> GetSamplePointGroupAssociations(int samplePointGroupId)
        {
            SqlParameter parameterGroupId = CreateSqlParameter("plGroupID", samplePointGroupId, SqlDbType.Int);
            return ListAssociations.FromSqlRaw("dbo.usp_Group_ListAssociations @plGroupID", parameterGroupId).ToList();
        }

        /// <summary>
        /// Both audit history lookups share the AuditHistory set, so the two procedures must return
        /// matching columns.
        /// </summary>
        public IEnumerable<AuditHistoryResult> GetAuditHistorySamplePoint(int samplePointId)
        {
            SqlParameter parameterSamplePointId = CreateSqlParameter("plSamplePointId", samplePointId, SqlDbType.Int);
            return AuditHistory.FromSqlRaw("dbo.usp_SamplePoint_ListHistoryAudit @plSamplePointId", parameterSamplePointId).ToList();
        }

        /// <summary>
        /// Same as the sample point history lookup, but it sends the group id as plGroupId.
        /// </summary>
        public IEnumerable<AuditHistoryResult> GetAuditHistorySamplePointGroup(int samplePointGroupId)
        {
            SqlParameter parameterSamplePointGroupId = CreateSqlParameter("plGroupId", samplePointGroupId, SqlDbType.Int);
            return AuditHistory.FromSqlRaw("dbo.usp_Group_ListHistoryAudit @plGroupId", parameterSamplePointGroupId).ToList();
        }

        /// <summary>
        /// Uses positional binding, so the argument order must match the procedure's parameters.
        /// The Guid list is flattened to one comma-separated string in p2.
        /// </summary>
        public IEnumerable<usp_Lists_GroupsForUser_Result> GetSamplePointGroupsForUser(Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
        {
            return GroupsForUser.FromSqlRaw("dbo.usp_Lists_GroupsForUser @p0, @p1, @p2, @p3",
                userId, roleName, string.Join(",", userGroupIds), desktopUserId)
                .ToList();
        }

        /// <summary>
        /// Same positional pattern as the groups lookup, with the culture added in front, so the
        /// joined Guid list moves to p3.
        /// </summary>
        public IEnumerable<usp_Lists_SamplePointsForUser_Result> GetSamplePointsForUser(string culture, Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
        {
            return SamplePointsForUser.FromSqlRaw("dbo.usp_Lists_SamplePointsForUser @p0, @p1, @p2, @p3, @p4",
                culture, userId, roleName, string.Join(",", userGroupIds), desktopUserId)
                .ToList();
        }

        /// <summary>
        /// Returns every row the check procedure yields, so callers decide from the list contents
        /// whether the name is in use. The nullable autoImportId and siteId go as named Int
        /// parameters.
        /// </summary>
        public IEnumerable<CheckSamplePointNameResult> CheckSamplePointName(string name, int? autoImportId, int? siteId)
        {
            SqlParameter nameParam = CreateSqlParameter("psCheck", name, SqlDbType.NVarChar);
            SqlParameter autoImportParam = CreateSqlParameter("plAutoImportID", autoImportId, SqlDbType.Int);
            SqlParameter siteParam = CreateSqlParameter("plSiteID", siteId, SqlDbType.Int);

            return CheckSamplePoint.FromSqlRaw("dbo.usp_CheckName_SamplePoint @psCheck, @plAutoImportID, @plSiteID", nameParam, autoImportParam, siteParam).ToList();
        }

        #endregion
    }
}

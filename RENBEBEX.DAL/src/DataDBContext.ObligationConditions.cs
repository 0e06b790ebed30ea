/*
 * Wraps SQL Server stored procedures for obligation conditions, their links, obligation lists and
 * reports, issuing authorities and condition types as methods on the EF Core context. Read methods
 * run a procedure through FromSqlRaw on a result DbSet and materialize the rows with ToList before
 * projecting ids or taking the first row. Write methods call ExecuteSqlRaw and discard its
 * affected-row count. Save and count methods bind named SqlParameters, mark one as InputOutput,
 * and read back the value the procedure wrote once execution finishes. User-scoped lists pass the
 * user id, role name, comma-joined group GUIDs and desktop user id so the procedure can do the
 * filtering.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

using Microsoft.Extensions.Configuration;

using RENBEBEX.DAL.Entities.Dashboards;
using RENBEBEX.DAL.Entities.Obligations;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Obligations;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.ScheduledTasks;

namespace RENBEBEX.DAL;


public partial class DataDBContext : DbContext
{
    #region Sprocs

    public IEnumerable<int> GetObligationConditionsAssociatedToScheduledTask(int? scheduledTaskId, Guid userId,
        string roleName, IEnumerable<Guid> userGroups, int desktopUserId) => this.ObligationsConditionsLinkedToScheduledTasks
        .FromSqlRaw("dbo.usp_ScheduledTask_LoadObligationConditionAssociations @p0, @p1, @p2, @p3, @p4",
            scheduledTaskId,
            userId,
            roleName,
            string.Join(",", userGroups),
            desktopUserId)
        .ToList().Select(x => x.lConditionID);

    /// <summary>
    /// Loads one condition by id. ToList pulls every returned row into memory before
    /// FirstOrDefault. No rows gives null, and if several rows come back only the first is kept.
    /// </summary>
    public tblObligationCondition? GetObligationCondition(int conditionId) => this.tblObligationCondition.FromSqlRaw("dbo.usp_ObligationCondition_Load @p0",
            conditionId)
        .ToList().FirstOrDefault();

    /// <summary>
    /// The UpdateUserId enum is cast to its int value because the procedure takes a plain integer
    /// user id.
    /// </summary>
    public void DeleteObligationCondition(int conditionId, UpdateUserId updateUserId) => this.Database.ExecuteSqlRaw("dbo.usp_ObligationCondition_Delete @p0, @p1",
        conditionId,
        (int)updateUserId);

    /// <summary>
    /// Inserts or updates a condition in one procedure call and returns the condition id the
    /// procedure reports. The EXEC text passes the placeholders by position, so their order must
    /// follow the procedure's parameter list. The SqlParameter array binds by name, so its order
    /// does not matter.
    /// </summary>
    public int SaveObligationCondition(int conditionId, string name, string comment, int obligationId,
        int statusId, UpdateUserId updateUserId, int? conditionTypeId, int? responsibleContactId,
        int? selectionId, int? dashboardId, int? udfGroupId, bool? isCompliant, bool isSignificant)
    {
        SqlParameter sqlParameter = CreateSqlParameter("plConditionId", conditionId,
            SqlDbType.Int);
        // InputOutput sends the caller's conditionId in and lets the procedure write the stored
        // row's id back into the same parameter.
        sqlParameter.Direction = ParameterDirection.InputOutput;

        //@plConditionID,
        SqlParameter conditionIdParameter = sqlParameter;

        //@psConditionName,
        SqlParameter conditionNameParameter = CreateSqlParameter("psConditionName", name,
            SqlDbType.NVarChar);

        //@psConditionComment,
        SqlParameter conditionCommentParameter = CreateSqlParameter("psConditionComment", comment,
            SqlDbType.NVarChar);

        //@plObligationID,
        SqlParameter conditionObligationIdParameter = CreateSqlParameter("plObligationID",
            obligationId, SqlDbType.Int);

        //@plStatusID,
        SqlParameter statusIdParameter = CreateSqlParameter("plStatusID", statusId, SqlDbType.TinyInt);

        //@plUpdateUserID,
        SqlParameter updateUserIdParameter = CreateSqlParameter("plUpdateUserID",
            (int)updateUserId, SqlDbType.Int);

        //@plObligationConditionTypeID
        SqlParameter obligationConditionTypeIdParameter = CreateSqlParameter(
            "plObligationConditionTypeID", conditionTypeId, SqlDbType.Int);

        //@plResponsibleContactId
        SqlParameter responsibleContactIdParameter = CreateSqlParameter("plResponsibleContactId",
            responsibleContactId, SqlDbType.Int);

        //@plSelectionID
        SqlParameter selectionIdParameter = CreateSqlParameter("plSelectionID", selectionId,
            SqlDbType.Int);

        //@plDashboardID
        SqlParameter dashboardIdParameter = CreateSqlParameter("plDashboardID", dashboardId,
            SqlDbType.Int);

        //@plUdfGroupId
        SqlParameter udfGroupIdParameter = CreateSqlParameter("plUdfGroupId", udfGroupId,
            SqlDbType.Int);

        //@pbCompliant
        SqlParameter isCompliantParameter = CreateSqlParameter("pbCompliant", isCompliant,
            SqlDbType.Bit);

        //@pbSignificant
        SqlParameter isSignificantParameter = CreateSqlParameter("pbSignificant", isSignificant,
            SqlDbType.Bit);

        // Nothing is read from the result, so completion of this call is the only point at which
        // conditionIdParameter.Value holds the procedure's output.
        this.Database.ExecuteSqlRaw("dbo.usp_ObligationCondition_Save @plConditionID OUT, @psConditionName, @psConditionComment, @plObligationID, @plStatusID, @plUpdateUserID, @plObligationConditionTypeID, @plResponsibleContactId, @plSelectionID, @plDashboardID, @plUdfGroupId, @pbCompliant, @pbSignificant",
                conditionIdParameter, conditionNameParameter,
                conditionCommentParameter, conditionObligationIdParameter, statusIdParameter, updateUserIdParameter,
                obligationConditionTypeIdParameter, responsibleContactIdParameter, selectionIdParameter, dashboardIdParameter,
                udfGroupIdParameter, isCompliantParameter, isSignificantParameter);

        // The output is unboxed straight to int. If the procedure leaves a database null or a
        // non-int value there, the cast throws InvalidCastException.
        return (int)conditionIdParameter.Value;
    }

    /// <summary>
    /// Returns only the threshold rule ids from the procedure's rows. ToList runs the query first,
    /// so the ids are projected in memory.
    /// </summary>
    public IEnumerable<int> GetThresholdRulesForObligationCondition(int obligationConditionId) => this.ObligationConditionThresholdRuleResults
        .FromSqlRaw("dbo.usp_ObligationCondition_ListThresholdRules @p0",
            obligationConditionId)
        .ToList().Select(x => x.lThresholdRuleId);

    /// <summary>
    /// Links a threshold rule to a condition and records the acting user.
    /// RemoveThresholdRuleForObligationCondition below undoes the link without a user id.
    /// </summary>
    public void AddThresholdRuleForObligationCondition(int obligationConditionId, int thresholdRuleId,
        UpdateUserId updateUserId) => this.Database.ExecuteSqlRaw("dbo.usp_ObligationCondition_SaveThresholdRule @p0, @p1, @p2",
        obligationConditionId, thresholdRuleId, (int)updateUserId);

    public void RemoveThresholdRuleForObligationCondition(int obligationConditionId, int thresholdRuleId) => this.Database.ExecuteSqlRaw("dbo.usp_ObligationCondition_DeleteThresholdRule @p0, @p1",
        obligationConditionId, thresholdRuleId);

    /// <summary>
    /// Monitoring schedules follow the same list, add and remove pattern as threshold rules, keyed
    /// by lMonitoringScheduleId.
    /// </summary>
    public IEnumerable<int> GetMonitoringSchedulesForObligationCondition(int obligationConditionId) =>
        this.ObligationConditionMonitoringScheduleResults.FromSqlRaw("dbo.usp_ObligationCondition_ListMonitoringSchedules @p0",
            obligationConditionId).ToList().Select(x => x.lMonitoringScheduleId);

    public void AddMonitoringScheduleForObligationCondition(int obligationConditionId,
        int monitoringScheduleId,
        UpdateUserId updateUserId) => this.Database.ExecuteSqlRaw("dbo.usp_ObligationCondition_SaveMonitoringSchedule @p0, @p1, @p2",
        obligationConditionId,
        monitoringScheduleId,
        (int)updateUserId);

    public void RemoveMonitoringScheduleForObligationCondition(int obligationConditionId,
        int monitoringScheduleId) => this.Database.ExecuteSqlRaw("dbo.usp_ObligationCondition_DeleteMonitoringSchedule @p0, @p1",
        obligationConditionId,
        monitoringScheduleId);

    /// <summary>
    /// Rows from the completeness-checker procedure are read through the monitoring-schedule result
    /// set, so the procedure must return an lMonitoringScheduleId column, and those values are the
    /// ids returned.
    /// </summary>
    public IEnumerable<int> GetCompletenessCheckersForObligationCondition(int obligationConditionId) =>
        this.ObligationConditionMonitoringScheduleResults.FromSqlRaw("dbo.usp_ObligationCondition_ListCompletenessCheckers @p0",
                obligationConditionId).ToList().Select(x => x.lMonitoringScheduleId);

    /// <summary>
    /// Scheduled task links are listed, added and removed in the same way, with ids taken from
    /// lScheduledTaskId.
    /// </summary>
    public IEnumerable<int> GetScheduledTasksForObligationCondition(int obligationConditionId) =>
        this.ObligationConditionScheduledTaskResults.FromSqlRaw("dbo.usp_ObligationCondition_ListScheduledTasks @p0",
                obligationConditionId).ToList().Select(x => x.lScheduledTaskId);

    public void AddScheduledTaskForObligationCondition(int obligationConditionId, int scheduledTaskId,
        UpdateUserId updateUserId) => this.Database.ExecuteSqlRaw("dbo.usp_ObligationCondition_SaveScheduledTask @p0, @p1, @p2",
        obligationConditionId, scheduledTaskId, (int)updateUserId);

    public void RemoveScheduledTaskForObligationCondition(int obligationConditionId, int scheduledTaskId) => this.Database.ExecuteSqlRaw("dbo.usp_ObligationCondition_DeleteScheduledTask @p0, @p1",
        obligationConditionId,scheduledTaskId);

    /// <summary>
    /// Action plan links follow the same pattern, with ids taken from lActionPlanId.
    /// </summary>
    public IEnumerable<int> GetActionPlansForObligationCondition(int obligationConditionId) =>
        this.ObligationConditionActionPlanResults.FromSqlRaw("dbo.usp_ObligationCondition_ListActionPlans @p0",
                obligationConditionId).ToList().Select(x => x.lActionPlanId);

    public void AddActionPlanForObligationCondition(int obligationConditionId, int actionPlanId,
        UpdateUserId updateUserId) => this.Database.ExecuteSqlRaw("dbo.usp_ObligationCondition_SaveActionPlan @p0, @p1, @p2",
        obligationConditionId, actionPlanId, (int)updateUserId);

    public void RemoveActionPlanForObligationCondition(int obligationConditionId, int actionPlanId) => this.Database.ExecuteSqlRaw("dbo.usp_ObligationCondition_DeleteActionPlan @p0, @p1",
        obligationConditionId, actionPlanId);

    /// <summary>
    /// Returns the full audit rows rather than ids, materialized by ToList before they are
    /// returned.
    /// </summary>
    public IEnumerable<AuditHistoryResult> GetAuditHistoryObligationCondition(int obligationConditionId) => this.AuditHistory
        .FromSqlRaw("dbo.usp_ObligationCondition_ListHistoryAudit @p0",
        obligationConditionId)
        .ToList();

    public IEnumerable<sproc_Obligation_Condition_ListLinks_Result> sproc_Obligation_Condition_ListLinks(int? plConditionId)
    {
        SqlParameter conditionIdParameter = CreateSqlParameter("plConditionId", plConditionId, SqlDbType.Int);
        return this.ObligationConditionLinks.FromSqlRaw(
                "dbo.sproc_Obligation_Condition_ListLinks @plConditionId", conditionIdParameter)
            .ToList();
    }

    /// <summary>
    /// bShowDeleted is passed through as a nullable bit, so the caller can send true, false or no
    /// value.
    /// </summary>
    public IEnumerable<sproc_Obligation_IssueAuthority_List_Result> sproc_Obligation_IssueAuthority_List(
        bool? bShowDeleted)
    {
        SqlParameter showDeletedParameter = CreateSqlParameter("bShowDeleted", bShowDeleted, SqlDbType.Bit);
        return this.ObligationIssueAuthority.FromSqlRaw(
                "sproc_Obligation_IssueAuthority_List @bShowDeleted", showDeletedParameter)
            .ToList();
    }

    public IEnumerable<sproc_Obligations_List_Result> sproc_Obligations_List(bool? bShowDeleted, Guid userId,
        string roleName, IEnumerable<Guid> userGroups, int desktopUserId) =>
        this.Obligations.FromSqlRaw("dbo.sproc_Obligations_List @p0, @p1, @p2, @p3, @p4",
                bShowDeleted,
                userId,
                roleName,
                string.Join(",", userGroups),
                desktopUserId)
        .ToList();

    /// <summary>
    /// All three filters are nullable and bound by name. The row shape is fixed by the
    /// ReportObligationConditionBreakdown result set.
    /// </summary>
    public IEnumerable<usp_Report_ObligationConditionBreakdown_Result>
        usp_Report_ObligationConditionBreakdown(int? plObligationID, DateTime? pdtStart, DateTime? pdtEnd)
    {
        SqlParameter obligationIdParameter = CreateSqlParameter("plObligationID", plObligationID,
            SqlDbType.Int);
        // Both dates are typed SqlDbType.DateTime rather than DateTime2, so they take on the
        // narrower range and precision of the SQL datetime type.
        SqlParameter startParameter = CreateSqlParameter("pdtStart", pdtStart, SqlDbType.DateTime);
        SqlParameter endParameter = CreateSqlParameter("pdtEnd", pdtEnd, SqlDbType.DateTime);
        return
            this.ReportObligationConditionBreakdown.FromSqlRaw("dbo.usp_Report_ObligationConditionBreakdown @plObligationID, @pdtStart, @pdtEnd",
                    obligationIdParameter, startParameter, endParameter)
                .ToList();
    }

    public IEnumerable<sproc_WEB_ObligationTreeFetchAllNodes_Result>
        sproc_WEB_ObligationTreeFetchAllNodes(Guid userId, string roleName, IEnumerable<Guid> userGroups,
        int desktopUserId) =>
        this.ObligationTreeFetchAllNodes.FromSqlRaw("dbo.sproc_WEB_ObligationTreeFetchAllNodes @p0, @p1, @p2, @p3",
                userId,
                roleName,
                string.Join(",", userGroups),
                desktopUserId)
            .ToList();

    public IEnumerable<tblObligation> GetObligationsByIssuingAuthority(int issuingId) => this.tblObligations.FromSqlRaw(
           "dbo.usp_Obligation_ListForIssuingAuthority @p0", issuingId).ToList();

    public IEnumerable<tblObligation> GetObligationsByType(int conditionTypeId) =>
        this.tblObligations.FromSqlRaw("dbo.usp_Obligation_ListForType @p0", conditionTypeId).ToList();

    #region Issuing Authority

    /// <summary>
    /// Lists issuing authorities whose status equals statusId. The element type is nullable, but
    /// ToList returns whatever rows the procedure gives.
    /// </summary>
    public IEnumerable<tblIssuingAuthority?> GetObligationIssuingAuthoritiesWithStatus(int statusId) =>
        this.tblIssuingAuthority.FromSqlRaw(
                "dbo.usp_ObligationIssuingAuthority_ListWithStatus @p0", statusId)
            .ToList();

    /// <summary>
    /// Looks up an authority by name. When no row comes back FirstOrDefault returns null, so
    /// callers can use it to test whether a name already exists.
    /// </summary>
    public tblIssuingAuthority? GetObligationIssuingAuthorityByName(string name) =>
        this.tblIssuingAuthority.FromSqlRaw(
                "dbo.usp_ObligationIssuingAuthority_LoadByName @p0", name)
            .ToList().FirstOrDefault();

    /// <summary>
    /// Saves an issuing authority and returns the id the procedure writes back, using the same
    /// InputOutput pattern as SaveObligationCondition.
    /// </summary>
    public int SaveObligationIssuingAuthority(int id, string name, UpdateUserId updateUserId)
    {
        SqlParameter authorityIdParameter = CreateSqlParameter("plIssuingAuthorityId", id,
            SqlDbType.Int);
        // Set after creation because the value goes in as the caller's id and comes back as the
        // stored row's id.
        authorityIdParameter.Direction = ParameterDirection.InputOutput;

        SqlParameter nameParameter = CreateSqlParameter("psName", name, SqlDbType.NVarChar);

        SqlParameter updateUserIdParameter = CreateSqlParameter("plUpdateUserId", (int)updateUserId,
            SqlDbType.Int);

        this.Database.ExecuteSqlRaw(
            "dbo.usp_ObligationIssuingAuthority_Save @plIssuingAuthorityId OUT, @psName, @plUpdateUserId",
            authorityIdParameter, nameParameter, updateUserIdParameter);

        // Read after ExecuteSqlRaw returns, and the unboxing cast throws if the output is not an
        // int.
        return (int)authorityIdParameter.Value;
    }

    public void UpdateObligationIssuingAuthorityStatus(int authorityId, UpdateUserId userId, int statusId) => this.Database.ExecuteSqlRaw("dbo.usp_ObligationIssuingAuthority_UpdateStatus @p0, @p1, @p2",
        authorityId, (int)userId, statusId);

    #endregion Issuing Authority

    #region Condition Type

    /// <summary>
    /// The condition-type methods mirror the issuing-authority ones: list by status, load by id or
    /// name, save, and update status.
    /// </summary>
    public IEnumerable<tblObligationConditionType?> GetObligationConditionTypesWithStatus(int statusId) =>
        this.tblObligationConditionType.FromSqlRaw(
                "dbo.usp_ObligationConditionType_ListWithStatus @p0", statusId)
            .ToList();

    public tblObligationConditionType? GetObligationConditionType(int conditionTypeId) =>
        this.tblObligationConditionType.FromSqlRaw(
                "dbo.usp_ObligationConditionType_Load @p0", conditionTypeId)
            .ToList().FirstOrDefault();

    /// <summary>
    /// Returns the number of conditions that use a condition type. The value comes back through an
    /// output parameter rather than a result set.
    /// </summary>
    public int CountConditionsWithConditionType(int conditionTypeId)
    {
        SqlParameter obligationConditionTypeIdParameter = CreateSqlParameter("plObligationConditionTypeId",  //@plObligationConditionTypeId
            conditionTypeId, SqlDbType.Int);

        // The count parameter starts at 0 because an InputOutput parameter must carry an input
        // value. The procedure then overwrites it with the real count.
        SqlParameter countParameter = CreateSqlParameter("plCount", 0, SqlDbType.Int);
        countParameter.Direction = ParameterDirection.InputOutput;

        this.Database.ExecuteSqlRaw(
            "dbo.usp_ObligationCondition_CountForConditionType @plObligationConditionTypeId, @plCount OUT",
            obligationConditionTypeIdParameter, countParameter);

        // After the call the parameter holds the procedure's count, for example 3 when three
        // conditions use the type. The unboxing cast needs a non-null int.
        return (int)countParameter.Value;
    }

    /// <summary>
    /// Returns null when no type has that name, and only the first row when several match.
    /// </summary>
    public tblObligationConditionType? GetObligationConditionTypeByName(string name) =>
        this.tblObligationConditionType.FromSqlRaw(
                "dbo.usp_ObligationConditionType_LoadByName @p0", name)
            .ToList().FirstOrDefault();

    /// <summary>
    /// Saves a condition type by name, using the same InputOutput id exchange as
    /// SaveObligationIssuingAuthority.
    /// </summary>
    public int SaveObligationConditionType(int id, string name, UpdateUserId updateUserId)
    {
        SqlParameter conditionTypeIdParameter = CreateSqlParameter("plObligationConditionTypeId", id,
            SqlDbType.Int);
        conditionTypeIdParameter.Direction = ParameterDirection.InputOutput;

        SqlParameter nameParameter = CreateSqlParameter("psName", name, SqlDbType.NVarChar);

        SqlParameter updateUserIdParameter = CreateSqlParameter("plUpdateUserId", (int)updateUserId,
            SqlDbType.Int);

        this.Database.ExecuteSqlRaw(
            "dbo.usp_ObligationConditionType_Save @plObligationConditionTypeId OUT, @psName, @plUpdateUserId",
            conditionTypeIdParameter, nameParameter,
            updateUserIdParameter);

        // Returns the id the procedure wrote back into the InputOutput parameter, which is the
        // stored row's id.
        return (int)conditionTypeIdParameter.Value;
    }

    /// <summary>
    /// Arguments bind in the order type id, user id, status id, so the positional order must match
    /// the procedure's parameters.
    /// </summary>
    public void UpdateObligationConditionTypeStatus(int conditionTypeId, UpdateUserId userId, int statusId) => this.Database.ExecuteSqlRaw(
        "dbo.usp_ObligationConditionType_UpdateStatus @p0, @p1, @p2",
        conditionTypeId, (int)userId, statusId);

    #endregion Condition Type
    #endregion Sprocs
}

/*
 * Wraps the action centre's stored procedures in the EF Core context. Query methods run a
 * procedure through FromSqlRaw on a DbSet of the matching result type and turn the rows into a
 * list. Command methods run the procedure through ExecuteSqlRaw and either return nothing or read
 * back an output parameter. Positional @p0, @p1… placeholders take the trailing arguments in
 * order, so the argument order must match the order of the procedure's parameters. Lists of ids go
 * over as one comma-joined string parameter, not as a table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENBEBEX.DAL.Entities.ActionCentre;
using RENBEBEX.DAL.Results.ActionCentre;
using RENBEBEX.DAL.Results.Objects;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    #pragma warning disable 1591

    public partial class DataDBContext : DbContext
    {

        /// <summary>
        /// Sets that the rows of the ActionCentre procedures map onto; the query methods below read
        /// them only through FromSqlRaw.
        /// </summary>
        public DbSet<ThresholdBreachForActionPlanResult> ActionCentreBreachesForActionPlan { get; set; }
        public DbSet<ActionPlanTypeResult> ActionPlanTypes { get; set; }
        public DbSet<ActionPlanListResult> ActionPlans { get; set; }
        public DbSet<ActionPlanProgressResult> ActionPlanResults { get; set; }
        public DbSet<BreachActionPlanResult> BreachActionPlanResults { get; set; }
        public DbSet<usp_ActionCentre_BreachesForActionPlanSitesLast24Month_Result> ActionCentreBreachesForActionPlanSitesLast24Month { get; set; }
        public DbSet<usp_ActionCentre_BreachList_Result> ActionCentreBreachList { get; set; }
        public DbSet<usp_ActionCentre_ListPlansIncludeLowestStatusID_Result> ActionCentreListPlansIncludeLowestStatusID { get; set; }

        //From the Code first model
        public DbSet<tblActionPlanTask> ActionPlanTask { get; set; }
        /// <summary>
        /// Both this set and tblActionPlans are DbSet&lt;tblActionPlan&gt;: the obligation and
        /// selection queries read through ActionPlan, while the load-by-name and load-by-id methods
        /// read through tblActionPlans.
        /// </summary>
        public DbSet<tblActionPlan> ActionPlan { get; set; }
        public DbSet<tblActionPlan> tblActionPlans { get; set; }
        public DbSet<tblActionPlan_Breaches> tblActionPlan_Breaches { get; set; }
        public DbSet<tblActionPlanAutoAction> tblActionPlanAutoActions { get; set; }
        public DbSet<tblActionPlanTask> tblActionPlanTasks { get; set; }
        public DbSet<tblActionPlanTaskStatu> tblActionPlanTaskStatus { get; set; }
        public DbSet<tblActionPlanType> tblActionPlanTypes { get; set; }
        public DbSet<tblActionPlanTypeTask> tblActionPlanTypeTasks { get; set; }
        /// <summary>
        /// Same result type as ActionCentreBreachesForActionPlan; GetBreachesForActionPlan queries
        /// through that set, not this one.
        /// </summary>
        public DbSet<ThresholdBreachForActionPlanResult> usp_ActionCentre_BreachesForActionPlan_Results { get; set; }

        public DbSet<ActionPlanTaskResult> ActionPlanTasks { get; set; }

        public DbSet<ActionPlanTaskForUserResult> ActionPlanTasksForUser { get; set; }


        /// <summary>
        /// Returns Executes 'Action Plans For Obligation'
        /// </summary>
        public IEnumerable<tblActionPlan> usp_ActionPlansForObligation(int obligationId, DateTime fromDate, DateTime toDate)
        {
            // Named parameters are used here instead of @p0 placeholders, so each name must match
            // the @name written in the EXEC text on the return line.
            var plObligationId = CreateSqlParameter("plObligationId", obligationId, SqlDbType.Int);
            var pdtFromDate = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            var pdtToDate = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);

            // ToList runs the procedure at once; adding LINQ operators before that point would
            // make EF Core try to wrap SQL around an EXEC call, which cannot be composed.
            return ActionPlan.FromSqlRaw("dbo.usp_ActionPlansForObligation @plObligationId, @pdtFromDate, @pdtToDate", plObligationId, pdtFromDate, pdtToDate).ToList();
        }

        public IEnumerable<tblActionPlanTask> Usp_getActionPlanTasksForSelection(int selectionId, DateTime fromDate, DateTime toDate)
        {
            // The variable names differ from the other selection method, but the parameter names
            // plSelectionID, pdtFromDate and pdtToDate are the ones the EXEC text refers to.
            var pariSelectioId = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);
            var paridtFromDate = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            var paridtToDate = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);

            // The dates go over as SqlDbType.DateTime, not DateTime2.
            return ActionPlanTask.FromSqlRaw("dbo.usp_ActionPlanTasksForSelection @plSelectionID, @pdtFromDate, @pdtToDate", pariSelectioId, paridtFromDate, paridtToDate).ToList();
        }

        public IEnumerable<tblActionPlan> Usp_getActionPlansForSelection(int selectionId, DateTime fromDate, DateTime toDate)
        {
            var parSelectionId = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);
            var parFromDate = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            var parToDate = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);

            // Same parameter shape as the task query above, but the procedure returns action plan
            // rows.
            return ActionPlan.FromSqlRaw("dbo.usp_ActionPlansForSelection @plSelectionID, @pdtFromDate, @pdtToDate", parSelectionId, parFromDate, parToDate).ToList();
        }

        /// <summary>
        /// Returns Executes 'Action Plan Tasks For Obligation'
        /// </summary>
        public IEnumerable<tblActionPlanTask> usp_ActionPlanTasksForObligation(int obligationId, DateTime fromDate, DateTime toDate)
        {
            var plObligationId = CreateSqlParameter("plObligationId", obligationId, SqlDbType.Int);
            var pdtFromDate = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
            var pdtToDate = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);

            // Mirrors usp_ActionPlansForObligation but maps the rows onto tblActionPlanTask.
            return ActionPlanTask.FromSqlRaw("dbo.usp_ActionPlanTasksForObligation @plObligationId, @pdtFromDate, @pdtToDate", plObligationId, pdtFromDate, pdtToDate).ToList();
        }


        public void AddToActionCentreIgnoreList(IEnumerable<long> dataIds)
        {
            // The ids are joined into one string: for example, ids 5, 12 and 40 become "5,12,40"
            // in @p0. An empty sequence sends an empty string, and a null sequence makes
            // string.Join throw before any SQL runs.
            Database.ExecuteSqlRaw("dbo.usp_ActionCentre_AddToIgnoredList @p0", string.Join(',', dataIds));
        }

        public void RemoveFromActionCentreIgnoreList(IEnumerable<long> dataIds)
        {
            // Uses the same comma-joined format as AddToActionCentreIgnoreList, so an id added by
            // that call can be taken off again by passing the same value here.
            Database.ExecuteSqlRaw("dbo.usp_ActionCentre_RemoveFromIgnoredList @p0", string.Join(',', dataIds));
        }

        public IEnumerable<ActionPlanTypeResult> GetActionPlanTypes(bool? IsSiteActionPlan)
        {
            // The nullable flag is passed through as @p0 unchanged; the procedure decides how to
            // treat it.
            return ActionPlanTypes.FromSqlRaw("dbo.usp_ActionCentre_ListActionPlanTypes @p0", IsSiteActionPlan).ToList();
        }

        public IEnumerable<ActionPlanListResult> GetOpenAndInProgressActionPlans(bool sitePlans = false)
        {
            // The site flag defaults to false, so a call with no argument sends 0 as @p0.
            return ActionPlans.FromSqlRaw("dbo.usp_ActionCentre_ListOpenActionPlans @p0", sitePlans).ToList();
        }

        public void DeleteActionPlan(int actionPlanId)
        {
            // Runs as a command, so the method reports nothing about whether a plan was deleted.
            Database.ExecuteSqlRaw("dbo.usp_ActionPlan_Delete @p0", actionPlanId);
        }

        public IEnumerable<ThresholdBreachForActionPlanResult> GetBreachesForActionPlan(int actionPlanId, string cultureCode)
        {
            // The culture code goes in @p1 after the plan id; swapping the arguments would bind
            // them to the wrong procedure parameters.
            return ActionCentreBreachesForActionPlan.FromSqlRaw("dbo.usp_ActionCentre_BreachesForActionPlan @p0, @p1", actionPlanId, cultureCode).ToList();
        }

        public IEnumerable<usp_ActionCentre_BreachesForActionPlanSitesLast24Month_Result> usp_ActionCentre_BreachesForActionPlanSitesLast24Month(int? plActionPlanTaskID, string cultureCode)
        {
            // The task id is nullable and is forwarded as @p0 together with the culture code as
            // @p1.
            return ActionCentreBreachesForActionPlanSitesLast24Month.FromSqlRaw("dbo.usp_ActionCentre_BreachesForActionPlanSitesLast24Month @p0, @p1", plActionPlanTaskID, cultureCode).ToList();
        }

        public IEnumerable<usp_ActionCentre_BreachList_Result> usp_ActionCentre_BreachList(int? plSelectionID, bool? pbIgnoreOnly, string cultureCode)
        {
            // The three arguments bind to @p0, @p1 and @p2 in the order selection, ignore-only
            // flag, culture code.
            return ActionCentreBreachList.FromSqlRaw("dbo.usp_ActionCentre_BreachList @p0, @p1, @p2", plSelectionID, pbIgnoreOnly, cultureCode).ToList();
        }

        public IEnumerable<BreachListPagedResult> GetActionCentreBreachListPaged(int selectionId, bool ignoreOnly, string cultureCode, int startRow, int rowCount)
        {
            // startRow and rowCount are forwarded unchanged as @p3 and @p4, so the procedure alone
            // sets the paging range.
            return BreachListPagedResults.FromSqlRaw("dbo.usp_ActionCentre_BreachListPaged @p0, @p1, @p2, @p3, @p4", selectionId, ignoreOnly, cultureCode, startRow, rowCount).ToList();
        }

        /// <summary>
        /// Returns the open Action Plans which are already linked to any of the breaches
        /// </summary>
        public IEnumerable<BreachActionPlanResult> ListActionPlansForBreaches(IEnumerable<long> dataIds)
        {
            // The breach ids are sent as one comma-joined string in @p0, the same format used by
            // the ignore-list calls.
            return BreachActionPlanResults.FromSqlRaw("dbo.usp_ActionCentre_ListPlansForBreaches @p0", string.Join(',', dataIds)).ToList();
        }

        public IEnumerable<ActionPlanProgressResult> GetActionPlanProgress(int? planTypeId, bool? isSitePlan, IEnumerable<int> siteIds)
        {
            // Site ids are joined the same way, so sites 3 and 7 go over as "3,7" in @p2; an empty
            // set sends an empty string.
            return ActionPlanResults.FromSqlRaw("dbo.usp_ActionCentre_ListActionPlanProgress @p0, @p1, @p2", planTypeId, isSitePlan, string.Join(',', siteIds)).ToList();
        }


        public tblActionPlan GetActionPlanByName(string name)
        {
            // The procedure is expected to return at most one row. The list is built first and
            // FirstOrDefault then gives null when no plan has that name, or the first row if there
            // are several.
            var list = tblActionPlans.FromSqlRaw("dbo.usp_ActionCentre_LoadActionPlanByName @p0", name).ToList();
            return list.FirstOrDefault();
        }

        public tblActionPlan GetActionPlan(int id)
        {
            // Returns null when no plan has the id; the same load-then-first pattern is used for
            // types below.
            var list = tblActionPlans.FromSqlRaw("dbo.usp_ActionCentre_LoadActionPlan @p0", id).ToList();
            return list.FirstOrDefault();
        }

        public tblActionPlanType GetActionPlanType(int id)
        {
            // Loads the plan type the same way, yielding null when the id is unknown.
            var list = tblActionPlanTypes.FromSqlRaw("dbo.usp_ActionCentre_LoadActionPlanType @p0", id).ToList();
            return list.FirstOrDefault();
        }

        public void UpdateActionPlanEarliestDetection(int actionPlanId)
        {
            // A fire-and-forget command; any recalculated value must be read back with a separate
            // load.
            this.Database.ExecuteSqlRaw("dbo.usp_ActionCentre_UpdateEarliestDetection @p0", actionPlanId);
        }

        public int CreateActionPlan(string name, int actionPlanTypeId, int? siteId, int? assignedUserId)
        {
            // The id parameter starts at 0 and is marked InputOutput, so the procedure can write
            // the new plan's id back into it.
            var plActionPlanId = CreateSqlParameter("@plActionPlanId", 0, SqlDbType.Int);
            plActionPlanId.Direction = ParameterDirection.InputOutput;
            var psName = CreateSqlParameter("@psName", name, SqlDbType.NVarChar);
            var plActionPlanTypeID = CreateSqlParameter("@plActionPlanTypeID", actionPlanTypeId, SqlDbType.Int);
            var plSiteID = CreateSqlParameter("@plSiteID", siteId, SqlDbType.Int);
            var plAssignedUserID = CreateSqlParameter("@plAssignedUserID", assignedUserId, SqlDbType.Int);

            // The OUTPUT keyword in the EXEC text is what makes SQL Server copy the value back to
            // the parameter; the line break and spaces are only whitespace.
            this.Database.ExecuteSqlRaw(
              "dbo.usp_ActionCentre_AddActionPlan @plActionPlanID OUTPUT,\r\n" +
             "      @psName, @plActionPlanTypeID, @plSiteID, @plAssignedUserID", plActionPlanId, psName, plActionPlanTypeID, plSiteID, plAssignedUserID);

            // The cast relies on the procedure assigning the id; if the parameter came back as
            // DBNull, the cast would throw InvalidCastException.
            return (int)plActionPlanId.Value;
        }

        /// <summary>
        /// Add data to an action plan.
        /// </summary>
        /// <returns>returns true if any auto-add action plans matching the new dataId should also be added to </returns>
        public bool AddDataToActionPlan(int planId, int planTypeId, long dataId, int thresholdRuleId)
        {
            // The flag starts as 0 (false) and comes back through the OUTPUT parameter, so it
            // reads false unless the procedure sets it.
            var pbAutoAddMatchingData = CreateSqlParameter("@pbAutoAddMatchingData", 0, SqlDbType.Bit);
            pbAutoAddMatchingData.Direction = ParameterDirection.InputOutput;
            var plActionPlanID = CreateSqlParameter("@plActionPlanID", planId, SqlDbType.Int);
            var plActionPlanTypeID = CreateSqlParameter("@plActionPlanTypeID", planTypeId, SqlDbType.Int);
            // The data id is a long, so it is sent as BigInt while the other ids are sent as Int.
            var plDataId = CreateSqlParameter("@plDataID", dataId, SqlDbType.BigInt);
            var plThresholdRuleID = CreateSqlParameter("@plThresholdRuleID", thresholdRuleId, SqlDbType.Int);

            this.Database.ExecuteSqlRaw(
              "dbo.usp_ActionCentre_AddDataToActionPlan @pbAutoAddMatchingData OUTPUT,\r\n" +
             "        @plActionPlanID, @plActionPlanTypeID, @plDataID, @plThresholdRuleID",
              pbAutoAddMatchingData, plActionPlanID, plActionPlanTypeID, plDataId, plThresholdRuleID);

            // A bit output comes back as a bool, so the cast only fails if the procedure leaves
            // the value DBNull.
            return (bool)pbAutoAddMatchingData.Value;
        }

        public IEnumerable<ActionPlanTaskForUserResult> GetActionPlanTasksForUser(int userId)
        {
            // Returns every task row the procedure yields for the user, as a materialised list.
            return ActionPlanTasksForUser.FromSqlRaw("dbo.usp_ActionPlanTask_ForUser @p0", userId).ToList();
        }

        public IEnumerable<ActionPlanTaskResult> GetActionPlanTasksByActionPlan(int actionPlanId)
        {
            // Reads the tasks of one plan through the ActionPlanTasks result set.
            return ActionPlanTasks.FromSqlRaw("dbo.usp_ActionPlanTask_ForActionPlan @p0", actionPlanId).ToList();
        }

        public IdResult SaveActionPlanTask(int actionPlanTaskId, DateTime? dueDate, int? assignedTo, int status)
        {
            // Positional order is task id, due date, assignee, status. The procedure's rows map
            // onto Ids, and the result is null if it returns no row.
            return Ids.FromSqlRaw("dbo.usp_ActionPlanTask_Save @p0, @p1, @p2, @p3", actionPlanTaskId, dueDate, assignedTo, status).ToList().FirstOrDefault();
        }

        public void RemoveBreachFromActionPlan(int actionPlanId, long dataId, int thresholdRuleId)
        {
            // The plan id, data id and threshold rule id together name the breach link that the
            // procedure removes.
            Database.ExecuteSqlRaw("dbo.usp_ActionPlan_RemoveBreach @p0, @p1, @p2",
                actionPlanId, dataId, thresholdRuleId);
        }

        public void usp_ActionCentre_ApplyAutoRules()
        {
            // Takes no parameters and returns nothing, so callers cannot tell from this method
            // which rules were applied.
            Database.ExecuteSqlRaw("dbo.usp_ActionCentre_ApplyAutoRules");
        }

    }
}

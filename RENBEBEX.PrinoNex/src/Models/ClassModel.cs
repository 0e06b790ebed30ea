using System;
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.ActionCenter;
using Microsoft.AspNetCore.Mvc.Rendering;
using RENBEBEX.BOL.Domain.Enums.ActionCentre;

namespace RENBEBEX.PrinoNex.Models
{
    public class ActionPlan
    {
        public int lActionPlanID { get; set; }

        public string sActionPlanName { get; set; }

        /// <summary>
        /// The two task counts are stored values, not derived from Tasks, so they can disagree with
        /// Tasks if only one side is updated.
        /// </summary>
        public int lTasksComplete { get; set; }

        public int lTasksTotal { get; set; }

        public string sActionPlanStatus { get; set; }

        public User AssignedUser { get; set; }

        public List<ActionPlanTask> Tasks { get; set; }

        public List<Breach> Breaches { get; set; }

        public bool IsDeleted { get; set; }
    }

    public class BreachesViewModel
    {
        public List<ActionCenterBreach> Breaches { get; set; }

        public List<BreachSeverity> BreachSeveritySummary { get; set; }

        public bool BreachesWithoutSeverity { get; set; }

        public SelectList Users { get; set; }

        public SelectList ActionPlanTypes { get; set; }

        public SelectList ActionPlans { get; set; }

        public SelectList Pages { get; set; }

        public SelectList PageSizes { get; set; }

        public string Name { get; set; }

        public int lPageCount { get; set; }

        public int lCurrentPage { get; set; }

        public int lCurrentPageSize { get; set; }

        public ActionCenterFilterOptions FilterOptions { get; set; }

        public bool IHaveTasksAssignedToMe { get; set; }

        public string PopupMessage { get; set; }
    }

    public class SiteActionPlanViewModel : ActionPlansViewModel
    {
        public int SiteId { get; set; }

        public SelectList Users { get; set; }

        public SelectList ActionPlanTypes { get; set; }

        public SelectList Sites { get; set; }

        public List<ActionPlanForGrid> ActionPlans { get; set; }

        public string Name { get; set; }

        public ActionCenterFilterOptions FilterOptions { get; set; }
    }

    public class User
    {
        public int lUserID { get; set; }

        public string sUserName { get; set; }
    }

    public class ActionPlanTask
    {
        public int lTaskID { get; set; }

        public string sTaskName { get; set; }

        public DateTime? dtDateCreated { get; set; }

        public DateTime? dtDueDate { get; set; }

        public string sTaskStatus { get; set; }

        /// <summary>
        /// The enum status and the sTaskStatus text are set separately. This class does not keep
        /// them in step.
        /// </summary>
        public ActionPlanTaskStatus actionPlanTaskStatusID { get; set; }

        public User AssignedUser { get; set; }

        /// <summary>
        /// AssignedUserID is nullable and set apart from AssignedUser, so nothing here keeps the
        /// two matching.
        /// </summary>
        public int? AssignedUserID { get; set; }

        public string actionUrl { get; set; }

        public string actionUrlName { get; set; }
    }

    public class Breach
    {
        /// <summary>
        /// lDataID is a long, matching the long ids in CreateActionPlanViewModel.DataList.
        /// </summary>
        public long lDataID { get; set; }

        public int lThresholdRuleID { get; set; }

        public int lBreachID { get; set; }

        public string sSiteName { get; set; }

        public string sSamplePoint { get; set; }

        public string sVariable { get; set; }

        public string sUnit { get; set; }

        public string sSource { get; set; }

        public DateTime? dtDate { get; set; }

        /// <summary>
        /// The value and both limits are nullable, so a breach may carry one limit or none.
        /// </summary>
        public double? lValue { get; set; }

        public double? lUpperLimit { get; set; }

        public double? lLowerLimit { get; set; }

        public string sSeverity { get; set; }

        public User AssignedUser { get; set; }

        public string sStatus { get; set; }

        public ActionPlan actionPlan { get; set; }
    }

    public class BreachSeverity
    {
        public RENBEBEX.BOL.Domain.Enums.Thresholds.BreachImportance lBreachSeverityID { get; set; }

        public string sBreachSeverityName { get; set; }

        public int lUnassignedCount { get; set; }

        public int lOpenCount { get; set; }

        public int lInProgressCount { get; set; }

        public int lClosedCount { get; set; }
    }

    public class ActionCenterFilterOptions
    {
        /// <summary>
        /// Every Show flag except ShowDeleted is turned on here, so a new instance shows all
        /// statuses and breach types.
        /// </summary>
        public ActionCenterFilterOptions()
        {
            filterMode = ActionPlanBreachFilterMode.NormalMode;
            ShowBreaches = true;
            ShowHighPriority = true;
            ShowInternalBreaches = true;
            ShowWarning = true;
            ShowClosed = true;
            ShowInProgress = true;
            ShowOpen = true;
            ShowUnassigned = true;
        }

        public ActionPlanBreachFilterMode filterMode { get; set; }

        public bool ShowBreaches { get; set; }

        public bool ShowHighPriority { get; set; }

        public bool ShowInternalBreaches { get; set; }

        public bool ShowWarning { get; set; }

        public bool ShowClosed { get; set; }

        public bool ShowInProgress { get; set; }

        public bool ShowOpen { get; set; }

        public bool ShowUnassigned { get; set; }

        public bool ShowDeleted { get; set; }

        public int? ActionPlanTypeID { get; set; }

        public int? PageSize { get; set; }

        public int? PageNumber { get; set; }

        public int SelectionId { get; set; }

        /// <summary>
        /// Keeps each group of four flags from being all off. A group that is all false is switched
        /// fully back on, so an empty choice means show all. ShowDeleted is never touched, and the
        /// result is always true.
        /// </summary>
        public bool ApplyFilter()
        {
            // Only the all-false case resets. For example, ShowOpen true with the other three
            // false is left unchanged.
            if (ShowClosed == false && ShowInProgress == false && ShowOpen == false && ShowUnassigned == false)
            {
                ShowClosed = true;
                ShowInProgress = true;
                ShowOpen = true;
                ShowUnassigned = true;
            }

            // The breach-type group is checked on its own, so resetting the status group above
            // does not touch it.
            if (ShowBreaches == false && ShowHighPriority == false && ShowInternalBreaches == false && ShowWarning == false)
            {
                ShowBreaches = true;
                ShowHighPriority = true;
                ShowInternalBreaches = true;
                ShowWarning = true;
            }

            return true;
        }
    }
}

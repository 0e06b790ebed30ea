using System.Collections.Generic;
using RENBEBEX.DAL;
using Microsoft.AspNetCore.Mvc.Rendering;
using RENBEBEX.DAL.Entities.ActionCentre;

namespace RENBEBEX.PrinoNex.Models
{
    /// <summary>
    /// View model for one action plan page, with its user choices and the task status list.
    /// </summary>
    public class ActionPlanViewModel
    {
        public string QueryString { get; set; }

        public ActionPlan ActionPlan { get; set; }

        public SelectList Users { get; set; }

        public int ActionPlanTaskStatus { get; set; }

        public List<tblActionPlanTaskStatu> ActionPlanTaskStatusList { get; set; }

        public bool MPFrameMode { get; set; }

        public bool IAmComingFromTheDefaultPage { get; set; }

        public string SelectionId { get; set; }

        public string ACTIONCENTERSTATUS { get; set; }

        /// <summary>
        /// These four flags have internal setters, so only code in this assembly can assign them.
        /// </summary>
        public bool IsNonBreach { get; internal set; }

        public bool IsFromBreaches { get; internal set; }

        public bool IsFromSiteActionPlans { get; internal set; }

        public bool IsManager { get; internal set; }
    }
}

using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.DAL;
using Microsoft.AspNetCore.Mvc.Rendering;
using RENBEBEX.DAL.Entities.ActionCentre;

namespace RENBEBEX.PrinoNex.Models
{
    /// <summary>
    /// Model for the paged action plan list, with per-status counts and the choice lists used for
    /// filtering.
    /// </summary>
    public class ActionPlansViewModel
    {
        public List<ActionPlanForGrid> ActionPlans { get; set; }

        /// <summary>
        /// Plain ints with no defaults, so every paging value is 0 until set.
        /// </summary>
        public int lPageCount { get; set; }

        public int lCurrentPage { get; set; }

        public int lCurrentPageSize { get; set; }

        public int lOpenCount { get; set; }

        public int lInProgressCount { get; set; }

        public int lClosedCount { get; set; }

        public SelectList Users { get; set; }

        public List<tblActionPlanType> ActionPlanType { get; set; }

        public SelectList ActionPlansSL { get; set; }

        public SelectList Pages { get; set; }

        public SelectList PageSizes { get; set; }

        public ActionCenterFilterOptions FilterOptions { get; set; }

        public bool MPFrameMode { get; set; }
    }
}

using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.BOL.Domain.Enums.ActionCentre;

namespace RENBEBEX.PrinoNex.Models
{
    public class CreateActionPlanViewModel
    {
        public int ActionPlanID { get; set; }

        public int ActionPlanTypeID { get; set; }

        public int? AssignedUserID { get; set; }

        public int? SiteId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// DataList and ThresholdRuleID have no initializer, so both may be null, and nothing here
        /// ties their lengths together.
        /// </summary>
        public List<long> DataList { get; set; }

        public List<int> ThresholdRuleID { get; set; }
        public bool AddNewActionPlan { get; set; }

        public ActionPlanTaskStatus? StatusID { get; set; }

        public string Status { get; set; }

        public string Importance { get; set; }

        public ActionCenterFilterOptions FilterOptions { get; set; }
    }
}

/*
 * Holds the data for one action plan: ids, the assigned user, site, name, status and importance
 * text. It also holds the data ids and threshold rule ids the plan covers.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.ActionCenter
{
    using RENBEBEX.BOL.Domain.Enums.ActionCentre;
    using System.Collections.Generic;
using RENBEBEX.DAL.Results.ActionCentre;

/// <summary>
    /// business domain object which contains action plan data
    /// </summary>
    public class ActionPlan
    {
        public int actionPlanID { get; set; }
        public int actionPlanTypeID { get; set; }
        public int? assignedUserID { get; set; }
        public int? SiteId { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Holds long values, the same type as ActionCenterBreach.lDataID.
        /// </summary>
        public List<long> dataList { get; set; }
        public List<int> thresholdRuleID { get; set; }
        public bool addNewActionPlan { get; set; }
        public ActionPlanTaskStatus? lStatusID { get; set; }
        public string sStatus { get; set; }
        public string sImportance { get; set; }
    }
}

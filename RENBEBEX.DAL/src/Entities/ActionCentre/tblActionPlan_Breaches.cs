/*
 * Link row joining a data id, a threshold rule id and an action plan id, with no navigation
 * properties.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.ActionCentre
{
    public partial class tblActionPlan_Breaches
    {
        [Key]
        public int lActionPlan_BreachesID { get; set; }

        /// <summary>
        /// A long, wider than the int ids beside it.
        /// </summary>
        public long lDataID { get; set; }

        public int lThresholdRuleID { get; set; }

        public int lActionPlanID { get; set; }
    }
}

/*
 * A link row that joins a data value, a threshold rule and an action plan by ID only. lDataID is
 * long to match tblData's key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
	public class tblActionPlan_Breaches
	{
        [Key]
        public int lActionPlan_BreachesID { get; set; }
		public long lDataID { get; set; }
		public int lThresholdRuleID { get; set; }
		public int lActionPlanID { get; set; }
	}
}

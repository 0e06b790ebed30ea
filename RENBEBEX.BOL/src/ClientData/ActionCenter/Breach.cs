/*
 * Flat record of one threshold breach: site, sample point and variable, the optional date, the
 * measured value against optional lower and upper limits, severity, status, assigned user and
 * linked action plan.
 */
using System;

namespace RENBEBEX.BOL.ClientData.ActionCenter
{
    public class Breach
    {
        public int lBreachID { get; set; }
        public string sSiteName { get; set; }
        public string sSamplePoint { get; set; }
        public string sVariable { get; set; }
        /// <summary>
        /// Nullable, so a breach may carry no date.
        /// </summary>
        public DateTime? dtDate { get; set; }
        public double? lValue { get; set; }
        public double? lLowerLimit { get; set; }
        public double? lUpperLimit { get; set; }
        public string sSeverity { get; set; }
        public BOL.ClientData.ActionCenter.ActionPlanUser AssignedUser { get; set; }
        public string sStatus { get; set; }
        public ActionPlanForGrid actionPlan { get; set; }
    }
}

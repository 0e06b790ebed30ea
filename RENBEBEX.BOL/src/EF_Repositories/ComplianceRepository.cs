/*
 * Reads and reorders the rules of one threshold. It can return the highest order value or a list
 * sorted by order, and it can copy client order values onto the stored rules before one
 * SaveChanges call.
 */
using RENBEBEX.BOL.ClientData.Compliance;
using RENBEBEX.DAL;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Interfaces;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class ComplianceRepository : baseMP5DBRepository, IComplianceRepository
    {
        #region Threshold rules methods

        /// <summary>
        /// Returns the largest lOrder among this threshold's rules whose status is not Deleted, or
        /// null when there are none. The value returned is the order, not a rule ID.
        /// </summary>
        public int? GetLastThresholdRuleId(int thresholdId)
        {
            return MP5DB.tblThresholdRules.Where(x => x.lThresholdID == thresholdId && x.lStatusID != (int) Statuses.Deleted)
                .OrderByDescending(x => x.lOrder)
                .FirstOrDefault()?.lOrder;
        }

        public List<ThresholdRuleShort> GetThresholdList(int thresholdId)
        {
            // The list is sorted by descending order, so the rule with the highest order comes
            // first.
            var thresholdRules = MP5DB.usp_ThresholdRule_List(thresholdId).Select(rule => new ThresholdRuleShort(rule)).OrderByDescending(x => x.Order).ToList();
            return thresholdRules;
        }

        public void SaveThresholdRules(List<ThresholdRuleShort> thresholdRules, int thresholdId)
        {
            // Only stored rules that are not deleted are updated. Input rules with no matching
            // stored ID are ignored, and stored rules with no match keep their order.
            var thresholds = MP5DB.tblThresholdRules.Where(x => x.lThresholdID == thresholdId && x.lStatusID != (int)Statuses.Deleted).ToList();
            foreach (var threshold in thresholds)
            {
                foreach (var thresholdRule in thresholdRules)
                {
                    // If a rule ID appears twice in the input, the later entry's order wins,
                    // because the loop keeps overwriting.
                    if (thresholdRule.lThresholdRuleID == threshold.lThresholdRuleID)
                    {
                        threshold.lOrder = thresholdRule.Order;
                    }
                }

            }

            // One SaveChanges persists every order change together.
            MP5DB.SaveChanges();

        }

        #endregion
    }
}

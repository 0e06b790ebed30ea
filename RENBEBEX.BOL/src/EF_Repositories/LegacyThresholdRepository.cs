/*
 * Reads and reorders threshold rules in the MP5 database for one threshold id, and runs the stored
 * procedures that list the rules and check a threshold for breaches. Rule rows whose lStatusID is
 * 1 are left out of both the order lookup and the reorder.
 */
using RENBEBEX.BOL.ClientData.Compliance;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class LegacyThresholdRepository : baseMP5DBRepository, ILegacyThresholdRepository
    {
        /// <summary>
        /// Returns the largest lOrder among the threshold's rules, not a rule id, or null when none
        /// qualify.
        /// </summary>
        public int? GetLastThresholdRuleId(int thresholdId)
        {
            var result = MP5DB.tblThresholdRules
                .Where(x => x.lThresholdID == thresholdId && x.lStatusID != 1)
                .OrderByDescending(x => x.lOrder)
                .FirstOrDefault();

            return result?.lOrder;
        }

        public List<ThresholdRuleShort> GetThresholdList(int thresholdId)
        {
            var list = MP5DB.usp_ThresholdRule_List(thresholdId)
                .Select(rule => new ThresholdRuleShort(rule))
                .ToList();

            return list;

        }

        public void SaveThresholdRules(ICollection<ThresholdRuleShort> thresholdRules, int thresholdId)
        {
            var existingRules = MP5DB.tblThresholdRules
                .Where(x => x.lThresholdID == thresholdId && x.lStatusID != 1)
                .ToList();

            foreach (var existingRule in existingRules)
            {
                // Matching is by lThresholdRuleID: stored rules missing from the input keep their
                // order, input rules with no stored row are ignored, and if an id appears twice
                // the later Order wins.
                foreach (var updatedRule in thresholdRules)
                {
                    if (updatedRule.lThresholdRuleID == existingRule.lThresholdRuleID)
                    {
                        existingRule.lOrder = updatedRule.Order;
                    }
                }
            }

            MP5DB.SaveChanges();
        }

        public void ThresholdBreach_CheckThreshold(int thresholdId)
        {
            MP5DB.usp_ThresholdBreach_CheckThreshold(thresholdId);
        }
    }
}

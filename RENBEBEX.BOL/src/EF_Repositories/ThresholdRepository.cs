/*
 * Reads and reorders the rules of a threshold and runs the breach check procedure for it. Both
 * queries over the rule table skip rows whose lStatusID is 1.
 */
using System.Linq;
using RENBEBEX.DAL;
using System.Collections.Generic;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.ClientData.Compliance;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class ThresholdRepository : baseMP5DBRepository, IThresholdRepository
    {
        /// <summary>
        /// Returns the highest lOrder among those rules rather than a rule id, or null when the
        /// threshold has none.
        /// </summary>
        public int? GetLastThresholdRuleId(int thresholdId)
        {
            return MP5DB.tblThresholdRules.Where(x=>x.lThresholdID == thresholdId && x.lStatusID != 1).OrderByDescending(x=>x.lOrder).FirstOrDefault()?.lOrder;
        }

        public List<ThresholdRuleShort> GetThresholdList(int thresholdId)
        {
            // Each row from the stored procedure is wrapped in a ThresholdRuleShort, and the list
            // is built at once.
            return MP5DB.usp_ThresholdRule_List(thresholdId).Select(rule => new ThresholdRuleShort(rule)).ToList();
        }

        /// <summary>
        /// Only Order is copied, matched by rule id. Loaded rules absent from thresholdRules keep
        /// their order, and input entries matching no loaded rule are ignored. If two entries share
        /// an id, the later one wins.
        /// </summary>
        public void SaveThresholdRules(ICollection<ThresholdRuleShort> thresholdRules, int thresholdId)
        {
            var rules = MP5DB.tblThresholdRules.Where(x => x.lThresholdID == thresholdId && x.lStatusID != 1).ToList();

            foreach (var rule in rules)
            {
                foreach (var thresholdRuleToSave in thresholdRules)
                {
                    if (thresholdRuleToSave.lThresholdRuleID == rule.lThresholdRuleID)
                    {
                        rule.lOrder = thresholdRuleToSave.Order;
                    }
                }
            }
            // A single SaveChanges writes every changed order together.
            MP5DB.SaveChanges();
        }

        public void ThresholdBreach_CheckThreshold(int thresholdId)
        {
            MP5DB.usp_ThresholdBreach_CheckThreshold(thresholdId);
        }
    }
}

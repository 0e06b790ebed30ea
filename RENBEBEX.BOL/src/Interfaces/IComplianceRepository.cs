/*
 * Declares reading and saving one threshold's rule list, plus fetching its last rule ID, which may
 * be null.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Compliance;

namespace RENBEBEX.BOL.Interfaces {
    public interface IComplianceRepository {
        List<ThresholdRuleShort> GetThresholdList(int thresholdId);

        int? GetLastThresholdRuleId(int thresholdId);
        void SaveThresholdRules(List<ThresholdRuleShort> thresholdRules, int thresholdId);
    }
}

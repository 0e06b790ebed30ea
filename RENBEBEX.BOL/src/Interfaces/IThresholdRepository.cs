/*
 * Declares threshold-rule operations keyed by a threshold id: list the rules, get the last rule id
 * or null, save a rule collection, and check for breaches.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Compliance;

namespace RENBEBEX.BOL.Interfaces;

public interface IThresholdRepository
{
    List<ThresholdRuleShort> GetThresholdList(int thresholdId);

    int? GetLastThresholdRuleId(int thresholdId);

    void SaveThresholdRules(ICollection<ThresholdRuleShort> thresholdRules,
        int thresholdId);

    void ThresholdBreach_CheckThreshold(int thresholdId);
}

/*
 * Pairs one threshold id with a list of threshold rule ids; the list is null unless set.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Obligation
{
    public class ObligationConditionThresholdRulesRequest
    {
        public int ThresholdId { get; set; }
        public IEnumerable<int> ThresholdRuleIds { get; set; }
    }
}

/*
 * Holds threshold rule ids in a list that starts empty rather than null.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Threshold
{
    public class ThresholdRuleOrderRequest
    {
        public IEnumerable<int> ThresholdRuleIds { get; set; } = new List<int>();
    }
}

/*
 * Bundles a variable's validation values with its threshold rules and deep-copies both in Clone,
 * so a cloned VisitVariable shares no validation state with its source.
 */
using RENBEBEX.BOL.Domain.Thresholds;
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules.Visits
{
    public class VariableValidationDetail : ICloneable
    {
        public VariableValidation Value { get; set; }

        public IEnumerable<ThresholdVisitRule> Thresholds { get; set; }

        public object Clone()
        {
            VariableValidationDetail detail = new VariableValidationDetail();

            if (this.Value != null)
            {
                detail.Value = (VariableValidation)this.Value.Clone();
            }

            // A null Thresholds stays null; otherwise the sequence is enumerated now into a new
            // List, so a lazy source is materialised and every entry must be non-null.
            if (this.Thresholds != null)
            {
                List<ThresholdVisitRule> thresholds = new List<ThresholdVisitRule>();
                foreach (ThresholdVisitRule rule in Thresholds)
                {
                    // Clone returns object, so the cast requires each rule's copy to be a
                    // ThresholdVisitRule.
                    thresholds.Add((ThresholdVisitRule)rule.Clone());
                }
                detail.Thresholds = thresholds;
            }

            return detail;
        }
    }
}

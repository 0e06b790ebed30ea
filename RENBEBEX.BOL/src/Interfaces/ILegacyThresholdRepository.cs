using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.Compliance;

namespace RENBEBEX.BOL.Interfaces
{
    /// <summary>
    /// Threshold rule access that works on one threshold at a time.
    /// </summary>
    public interface ILegacyThresholdRepository
    {
        /// <summary>
        /// Gets the threshold list.
        /// </summary>
        /// <param name="thresholdId">The threshold ID.</param>
        List<ThresholdRuleShort> GetThresholdList(int thresholdId);

        /// <summary>
        /// Gets the last threshold rule ID.
        /// </summary>
        /// <param name="thresholdId">The threshold ID.</param>
        int? GetLastThresholdRuleId(int thresholdId);
        
        /// <summary>
        /// Saves the threshold rules. 
        /// </summary>
        /// <param name="thresholdRules">The threshold rules.</param>
        /// <param name="thresholdId">The threshold ID.</param>
        void SaveThresholdRules(ICollection<ThresholdRuleShort> thresholdRules, int thresholdId);

        /// <summary>
        /// Thresholds the breach_ check threshold.
        /// </summary>
        /// <param name="thresholdId">The threshold ID.</param>
        void ThresholdBreach_CheckThreshold(int thresholdId);
    }
}

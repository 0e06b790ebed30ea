using System;
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.BOL.Domain.Thresholds
{
    /// <summary>
    /// Light summary of a rule for lists, with the rule's ID as Id.
    /// </summary>
    public class ThresholdRuleListItem
    {
        /// <summary>
        /// ThresholdRuleID
        /// </summary>
        public int Id { get; set; }
        public int? Order { get; set; }
        public string Name { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int? ThresholdLevelTypeId { get; set; }
        /// <summary>
        /// Not nullable, so every list item carries a comparison type.
        /// </summary>
        public ComparisonType ComparisonType { get; set; }
        /// <summary>
        /// STU-7709 - flags this record as the default threshold determining status - 
        /// with the added caveat that a special enum InBetween is needed for AT LEAST ONE result.
        /// </summary>
        public bool IsInDefaultStatus { get; set; }
    }
}

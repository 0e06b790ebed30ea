using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.PrinoNex.Models.Responses.Thresholds
{
    /// <summary>
    /// One rule in a threshold's rule list, mapped by matching names from BOL.Domain.Thresholds.ThresholdRuleListItem (ThresholdRuleProfile).
    /// </summary>
    public class ThresholdRuleListItemResponse
    {
        public int Id { get; set; }

        public int? Order { get; set; }

        public string Name { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public int? ThresholdLevelTypeId { get; set; }

        public ComparisonType ComparisonType { get; set; }

        public bool IsInDefaultStatus { get; set; }
    }
}

/*
 * Describes one threshold breach for display: the data point's id, date and value, the site,
 * sample point and variable it belongs to, the rule and limits involved, and the attached action
 * plans.
 */
using RENBEBEX.BOL.Domain.Enums.ActionCentre;
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.PrinoNex.Models.Responses.ActionCentre
{
    public class ActionCentreBreachResponse
    {
        public long DataId { get; set; }

        public DateTime Date { get; set; }

        /// <summary>
        /// The value is carried both as a double and as text.
        /// </summary>
        public double NumericValue { get; set; }

        public string TextValue { get; set; } = string.Empty;

        public int VariableId { get; set; }

        public int? SiteId { get; set; }

        public string SiteLongName { get; set; } = string.Empty;

        public int SamplePointId { get; set; }

        public string SamplePointLongName { get; set; } = string.Empty;

        public string VariableLongName { get; set; } = string.Empty;

        public int ThresholdRuleId { get; set; }

        public string RuleName { get; set; } = string.Empty;

        public int? UserId { get; set; }

        public BreachImportance Importance { get; set; }

        public ActionPlanTaskStatus? LowestStatus { get; set; }

        /// <summary>
        /// Either limit may be null, as may SiteId, UserId and LowestStatus; the string fields
        /// instead default to empty.
        /// </summary>
        public double? UpperLimit { get; set; }

        public double? LowerLimit { get; set; }

        public string Unit { get; set; } = string.Empty;

        public string Status { get; set; } = string.Empty;

        public string PermitNumber { get; set; } = string.Empty;

        public string Source { get; set; } = string.Empty;

        public string DateString { get; set; } = string.Empty;

        /// <summary>
        /// Starts as an empty list.
        /// </summary>
        public IEnumerable<ActionPlanResponse> ActionPlans { get; set; } = new List<ActionPlanResponse>();
    }
}

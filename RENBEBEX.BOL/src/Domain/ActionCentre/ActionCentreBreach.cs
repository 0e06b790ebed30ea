/*
 * Carries one threshold breach for the action centre: the measured value in numeric and text form,
 * the variable, site and sample point it belongs to, the rule it broke with its limits, its
 * importance, and the action plans raised against it. Non-nullable strings default to empty and
 * ActionPlans to an empty list, so readers need not null-check them.
 */
using RENBEBEX.BOL.Domain.Enums.ActionCentre;
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.ActionCentre;

public class ActionCentreBreach
{
    public long DataId { get; set; }

    public DateTime Date { get; set; }

    public string DateString { get; set; } = string.Empty;

    public double NumericValue { get; set; }

    public string TextValue { get; set; } = string.Empty;

    public int VariableId { get; set; }

    public string VariableLongName { get; set; } = string.Empty;

    public int? SiteId { get; set; }

    public string SiteLongName { get; set; } = string.Empty;

    public int SamplePointId { get; set; }

    public string SamplePointLongName { get; set; } = string.Empty;

    public int ThresholdRuleId { get; set; }

    public string RuleName { get; set; } = string.Empty;

    public string Status { get; set; } = string.Empty;

    public string? Unit { get; set; }

    public int? UserId { get; set; }

    public string PermitNumber { get; set; } = string.Empty;

    public string Source { get; set; } = string.Empty;

    public BreachImportance Importance { get; set; }

    /// <summary>
    /// Stays null until a caller sets it; this class does not derive it from ActionPlans.
    /// </summary>
    public ActionPlanTaskStatus? LowestStatus { get; set; }

    public IEnumerable<ActionPlan> ActionPlans { get; set; } = new List<ActionPlan>();

    /// <summary>
    /// Either limit may be null, so a breach can carry only an upper bound, only a lower bound, or
    /// neither.
    /// </summary>
    public double? UpperLimit { get; set; }

    public double? LowerLimit { get; set; }
}

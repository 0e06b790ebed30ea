/*
 * Bundles a variable's validation figures with the threshold rules that apply; either one can be
 * null.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class VariableValidationDetailResponse
    {
        public VariableValidationResponse? Value { set; get; }
        public IEnumerable<ThresholdVisitRuleResponse>? Thresholds { set; get; }
    }
}

/*
 * Combines a variable's validation values with the threshold rules that apply to it.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class VariableValidationDetailResponse
    {
        public VariableValidationResponse Value { get; set; }

        public IEnumerable<ThresholdVisitRuleResponse> Thresholds { get; set; }
    }
}

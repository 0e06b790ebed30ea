using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Visit
{
    /// <summary>
    /// Represents the result of variable validation including the validation details and threshold logic
    /// </summary>
    public class VariableValidationDetailRequest
    {
        /// <summary>
        /// Gets the validation details for the variable
        /// </summary>
        public VariableValidationRequest Value { get; set; }

        /// <summary>
        /// Gets the threshold logic results for the variable
        /// </summary>
        public IEnumerable<ThresholdVisitRuleRequest> Thresholds { get; set; }
    }
}

/*
 * Describes one variable entered during a visit: its value, display colour, type, options, earlier
 * readings and validation details.
 */
using RENBEBEX.PrinoNex.Models.Api.Request.Samples;
using RENBEBEX.PrinoNex.Models.Api.Request.SampleType;
using RENBEBEX.PrinoNex.Models.Enums;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Visit
{
    public class VisitVariableRequest
    {
        public int Id { get; set; }
        /// <summary>
        /// Value starts as an empty string, not null, so a variable with nothing entered still
        /// reads as text.
        /// </summary>
        public string Value { get; set; } = "";
        public string Colour { get; set; }
        public string Name { get; set; }
        public IEnumerable<PreviousReadingRequest> PreviousReadings { get; set; }
        public VariableType Type { get; set; }
        public IEnumerable<KeyValuePair<string, string>> Options { get; set; }
        /// <summary>
        /// Validation nests VariableValidationRequest limits together with a list of
        /// ThresholdVisitRuleRequest rules.
        /// </summary>
        public VariableValidationDetailRequest Validation { get; set; }
        public string TemplateName { get; set; }
        public bool AlreadyEntered { get; set; }
    }
}

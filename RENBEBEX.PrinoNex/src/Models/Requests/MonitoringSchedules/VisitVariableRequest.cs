/*
 * Carries one variable to record on a visit: id, colour and name, previous readings, type,
 * options, validation details, template name, whether it was already entered and its value.
 */
using System.Collections.Generic;
using RENBEBEX.PrinoNex.Domain.Enums.Variables;

namespace RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules
{
    public class VisitVariableRequest
    {
        public int Id { get; set; }

        public string Colour { get; set; }

        public string Name { get; set; }

        public IEnumerable<PreviousReadingRequest> PreviousReadings { get; set; }

        public VariableType Type { get; set; }

        /// <summary>
        /// Options are string pairs and null unless supplied.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> Options { get; set; }

        public VariableValidationDetailRequest Validation { get; set; }

        public string TemplateName { get; set; }

        /// <summary>
        /// False by default.
        /// </summary>
        public bool AlreadyEntered { get; set; }

        /// <summary>
        /// Defaults to an empty string, so Value is not null unless set so.
        /// </summary>
        public string Value { get; set; } = "";
    }
}

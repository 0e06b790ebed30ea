/*
 * One variable to record within a template: its type, colour, options as string pairs, earlier
 * readings and validation details.
 */
using RENBEBEX.PrinoNex.Models.Enums;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class VisitVariableResponse
    {
        public int Id { get; set; }

        public string Colour { get; set; }

        public string Name { get; set; }

        public IEnumerable<PreviousReadingResponse> PreviousReadings { get; set; }

        public VariableType Type { get; set; }

        /// <summary>
        /// Starts as an empty string rather than null, so a new variable sends an empty value.
        /// </summary>
        public string Value { get; set; } = "";

        public IEnumerable<KeyValuePair<string, string>> Options { get; set; }

        public VariableValidationDetailResponse Validation { get; set; }

        public string TemplateName { get; set; }

        public bool AlreadyEntered { get; set; }
    }
}

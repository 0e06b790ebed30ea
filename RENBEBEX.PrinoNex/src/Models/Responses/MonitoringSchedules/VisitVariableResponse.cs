/*
 * Describes one variable to record on a visit. It holds a display colour and name, previous
 * readings, the current value, its VariableType, any options as string pairs, validation details,
 * and the template name and field instruction.
 */
using RENBEBEX.PrinoNex.Domain.Enums.Variables;

namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class VisitVariableResponse
    {
        public int Id { get; set; }
        public string? Colour { get; set; }
        public string? Name { get; set; }
        public IEnumerable<PreviousReadingResponse>? PreviousReadings { get; set; }
        /// <summary>
        /// The declared type allows null, but Value starts as an empty string, so an unset value
        /// reads as "" rather than null.
        /// </summary>
        public string? Value { get; set; } = "";
        public VariableType Type { get; set; }
        public IEnumerable<KeyValuePair<string, string>>? Options{ get; set; }
        public VariableValidationDetailResponse? Validation { get; set; }
        public string? TemplateName { get; set; }
        /// <summary>
        /// AlreadyEntered is a plain bool and defaults to false.
        /// </summary>
        public bool AlreadyEntered { get; set; }
        public string? FieldInstruction { get; set; }
    }
}

/*
 * Describes a sample template offered on a visit, with its id, name, source, variables and
 * containers.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class VisitSampleTemplateResponse
    {
        public int Id { get; set; }
        public string Name { get; set; } = null!;
        public int SourceId { get; set; }
        public string SourceName { get; set; } = null!;
        /// <summary>
        /// Variables is nullable and has a setter, while Containers is get-only and starts empty.
        /// </summary>
        public ICollection<VisitVariableResponse>? Variables { get; set; }
        public ICollection<VisitSampleTemplateContainerResponse> Containers { get; } = [];
    }
}

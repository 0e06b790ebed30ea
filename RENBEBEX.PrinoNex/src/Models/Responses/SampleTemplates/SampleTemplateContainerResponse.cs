/*
 * One container line of a sample template: container type and preservative ids with their optional
 * display texts, and a quantity.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.SampleTemplates
{
    public class SampleTemplateContainerResponse
    {
        // Properties
        public int ContainerTypeId { get; set; }

        public string? ContainerType { get; set; }

        public int PreservativeId { get; set; }

        public string? Preservative { get; set; }

        public int Quantity { get; set; }
    }
}

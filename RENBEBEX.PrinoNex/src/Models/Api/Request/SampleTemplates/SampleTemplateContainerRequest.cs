/*
 * One container line of a sample template: container type and preservative, each as an id plus a
 * name, and a quantity.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.SampleTemplates
{
    public class SampleTemplateContainerRequest
    {
        public int ContainerTypeId { get; set; }
        public string ContainerType { get; set; }
        public int PreservativeId { get; set; }
        public string Preservative { get; set; }
        public int Quantity { get; set; }
    }
}

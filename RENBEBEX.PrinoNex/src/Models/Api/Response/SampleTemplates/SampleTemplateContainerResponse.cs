/*
 * Describes one container line of a sample template: a container type and a preservative, each as
 * an id with its name, and a quantity.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.SampleTemplates
{
    public class SampleTemplateContainerResponse
    {
        public int ContainerTypeId { get; set; }
        /// <summary>
        /// The two strings have no initializer, so they stay null until set.
        /// </summary>
        public string ContainerType { get; set; }
        public int PreservativeId { get; set; }
        public string Preservative { get; set; }
        public int Quantity { get; set; }
    }
}

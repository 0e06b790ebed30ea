/*
 * Holds one container line: container type id and name, quantity, and preservative id and name.
 */
namespace RENBEBEX.DAL.Results.SampleTemplates
{
    public class SampleTemplateContainerResult
    {
        public int lContainerTypeId { get; set; }
        public string? sContainerType { get; set; }
        /// <summary>
        /// dQuantity is a non-nullable double that defaults to 0 and is not range-checked here.
        /// </summary>
        public double dQuantity { get; set; }
        public int lPreservativeId { get; set; }
        public string? sPreservative { get; set; }
    }
}

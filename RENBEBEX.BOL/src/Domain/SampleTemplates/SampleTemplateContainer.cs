namespace RENBEBEX.BOL.Domain.SampleTemplates
{
    /// <summary>
    /// One container line on a template. Each lookup is kept as both an id and its display text, so
    /// the two must be set together.
    /// </summary>
    public class SampleTemplateContainer
    {
        /// <summary>
        /// Gets/Sets Gets or sets the container's Id
        /// </summary>
        public int ContainerTypeId { get; set; }

        /// <summary>
        /// Gets or sets the container type value
        /// </summary>
        public string ContainerType { get; set; } = null!;

        /// <summary>
        /// Gets/Sets preservative Id
        /// </summary>
        public int PreservativeId { get; set; }

        /// <summary>
        /// Gets or sets container presereativer value
        /// </summary>
        public string Preservative { get; set; } = null!;

        /// <summary>
        /// Gets/Sets the quantity
        /// </summary>
        public int Quantity { get; set; }
    }
}

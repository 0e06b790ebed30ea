namespace RENBEBEX.BOL.Domain.SampleTemplates
{
    /// <summary>
    /// One dated cost entry for a sample template. The cost is a double, so sums can show binary
    /// rounding.
    /// </summary>
    public class SampleTemplateCostHistory
    {
        /// <summary>
        /// 1. Gets/Sets the id for the sample template cost history
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 2. Gets or sets the date of the cost history 
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// 3. Gets or sets the cost of the sample template
        /// </summary>
        public double Cost { get; set; }
    }
}

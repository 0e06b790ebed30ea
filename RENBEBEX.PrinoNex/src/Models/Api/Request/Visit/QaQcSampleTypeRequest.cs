namespace RENBEBEX.PrinoNex.Models.Api.Request.Visit
{
    /// <summary>
    /// A QaQc sample type offered on a visit. SamplePointId is nullable, so a type need not be
    /// bound to a sample point. SamplePoint carries that point's details when present.
    /// </summary>
    public class QaQcSampleTypeRequest
    {
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Gets a human-readable name.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Gets the rule identifier.
        /// </summary>
        public int RuleId { get; set; }
        /// <summary>
        /// Gets the sample point identifier.
        /// </summary>
        public int? SamplePointId { get; set; }
        /// <summary>
        /// Gets the object representing the sample point.
        /// </summary>
        public VisitSamplePointRequest SamplePoint { get; set; }
    }
}

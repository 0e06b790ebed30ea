namespace RENBEBEX.PrinoNex.Models.Responses.Thresholds
{
    /// <summary>
    /// The action of a threshold rule, mapped by matching names from BOL.Domain.Thresholds.ThresholdAction (ThresholdRuleProfile).
    /// </summary>
    public class ThresholdActionResponse
    {
        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        public string? Action { get; set; }

        public string? Comment { get; set; }
    }
}

namespace RENBEBEX.PrinoNex.Models.Responses.Thresholds
{
    /// <summary>
    /// A threshold level type, mapped by matching names from BOL.Domain.Thresholds.ThresholdLevelType (ThresholdLevelTypeProfile).
    /// </summary>
    public class ThresholdLevelTypeResponse
    {
        public int Id { get; set; }

        public string Comment { get; set; }

        public string Name { get; set; }

        public int CategoryId { get; set; }
    }
}

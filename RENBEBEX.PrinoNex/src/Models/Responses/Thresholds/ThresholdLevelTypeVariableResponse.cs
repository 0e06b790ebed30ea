/*
 * Links a threshold level type to a variable by id, with a name that defaults to empty.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Thresholds
{
    public class ThresholdLevelTypeVariableResponse
    {
        // Properties
        public int ThresholdLevelTypeId { get; set; }

        public int VariableId { get; set; }

        public string Name { get; set; } = string.Empty;
    }
}

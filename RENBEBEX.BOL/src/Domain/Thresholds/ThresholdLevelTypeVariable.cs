/*
 * Links a level type id to a variable id, with a name that defaults to empty.
 */
namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class ThresholdLevelTypeVariable
    {
        public int ThresholdLevelTypeId { get; set; }

        public int VariableId { get; set; }

        public string Name { get; set; } = string.Empty;
    }
}

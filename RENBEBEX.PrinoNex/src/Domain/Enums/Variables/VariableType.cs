/*
 * Numbers nineteen kinds of variable, from general and meter through check, change and input
 * types.
 */
namespace RENBEBEX.PrinoNex.Domain.Enums.Variables
{
    public enum VariableType
    {
        /// <summary>
        /// Each number is set explicitly, so reordering members keeps every value fixed.
        /// </summary>
        General = 0, 
        Meter = 1,
        MeasureBackwards = 2,
        MeasureNearest = 3,
        Dropdown = 4,
        MeasureDifference = 5, 
        CheckOnOff = 6,
        CheckTrueFalse = 7,
        CheckYesNo = 8,
        ChangeOnOff = 9,
        ChangeTrueFalse = 10,
        ChangeYesNo = 11,
        Calendar = 12,
        Numeric = 13,
        Text = 14,
        Time = 15,
        Containers = 16,
        Multiselect = 17,
        SamplePointInstructions = 18
    }
}

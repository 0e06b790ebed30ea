/*
 * Variable kinds with explicit numbers, so each member keeps its value if members are reordered;
 * General is 0 and Text is 14.
 */
namespace RENBEBEX.PrinoNex.Models.Enums
{
    public enum VariableType
    {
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
    }
}

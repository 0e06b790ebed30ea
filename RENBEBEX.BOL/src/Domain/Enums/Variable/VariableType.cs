namespace RENBEBEX.BOL.Domain.Enums.Variable
{
    /// <summary>
    /// Defines the different variable types for which a sample may be taken.
    /// </summary>
    public enum VariableType
    {
        /// <summary>
        /// Values number from zero in this order, so reordering changes any stored number.
        /// </summary>
        General,
        Meter,
        MeasureBackwards,
        MeasureNearest,
        Dropdown,
        MeasureDifference,
        CheckOnOff,
        CheckTrueFalse,
        CheckYesNo,
        ChangeOnOff,
        ChangeTrueFalse,
        ChangeYesNo,
        Calendar,
        Numeric,
        Text
    }
}

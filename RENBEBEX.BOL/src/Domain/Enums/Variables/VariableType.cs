namespace RENBEBEX.BOL.Domain.Enums.Variables
{
    /// <summary>
    /// Each member has an explicit number, so these numbers are the stored form and must not be
    /// renumbered when members are added.
    /// </summary>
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
        Time = 15,
        Containers = 16,
        Multiselect = 17,
        SamplePointInstructions = 18,
        // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones. (On/off, true/false and yes/no are the Check* types; the _Event forms are the Change* types.)
        OnOff = CheckOnOff,
        OnOff_Event = ChangeOnOff,
        TrueFalse = CheckTrueFalse,
        TrueFalse_Event = ChangeTrueFalse,
        YesNo = CheckYesNo,
        YesNo_Event = ChangeYesNo,
        LongText = 19
    }
}

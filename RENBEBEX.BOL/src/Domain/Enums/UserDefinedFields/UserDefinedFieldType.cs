namespace RENBEBEX.BOL.Domain.Enums.UserDefinedFields;

/// <summary>
///     The different types of User Defined Field we can have.
/// </summary>
public enum UserDefinedFieldType
{
    /// <summary>
    /// Values start at 1, so 0 matches no field type.
    /// </summary>
    Radio           = 1,
    Dropdown        = 2,
    Text            = 3,

    ParagraphOfText = 4,

    Date   = 5,
    Number = 6
}

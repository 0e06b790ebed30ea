namespace RENBEBEX.BOL.Domain.Enums.Calculations;

/// <summary>
/// Unknown is zero, so an unset parameter type reads as Unknown, not as a real type.
/// </summary>
public enum PredefinedCalculationParameterType
{
    Unknown,
    ObjectList,
    Text,
    Numeric,
    Date,
    Boolean,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    Integer,
    String,
    DateTime
}

namespace RENBEBEX.BOL.Domain.Enums.Calculations;

/// <summary>
/// All is zero and is the default; the other members follow in declaration order.
/// </summary>
public enum LocationObjectType
{
    All,
    SamplePoint,
    Site,
    SamplePointGroup,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    Database,
    Group,
    Location,
    Sampt,
    Unknown
}

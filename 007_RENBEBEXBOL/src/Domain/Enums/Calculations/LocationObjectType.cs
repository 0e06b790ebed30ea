namespace RENBEBEX.BOL.Domain.Enums.Calculations;

/// <summary>
/// All is zero and is the default; the other members follow in declaration order.
/// </summary>
public enum LocationObjectType
{
    All,
    SamplePoint,
    Site,
    SamplePointGroup
}

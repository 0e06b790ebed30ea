/*
 * Lists what a calculation group links to, with 0 meaning no link.
 */
namespace RENBEBEX.BOL.Domain.Enums.Calculations
{public enum CalculationGroupLinkType
    {
        None = 0,
        SamplePoint = 1,
        CalculationGroup = 2
    }
}

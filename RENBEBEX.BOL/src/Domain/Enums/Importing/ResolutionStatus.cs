/*
 * Reasons an import record is flagged, explicit 1–8, with None as 0.
 */
namespace RENBEBEX.BOL.Domain.Enums.Importing;

public enum ResolutionStatus
{
    None = 0,
    Duplicate = 1,
    ToBeResolved = 2,
    InvalidValue = 3,
    UnusualData = 4,
    PhysicalMax = 5,
    PhysicalMin = 6,
    ThresholdBreach = 7,
    PartialDuplicate = 8
}

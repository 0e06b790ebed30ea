/*
 * Import outcome groups, explicit 0–5, with All as 0.
 */
namespace RENBEBEX.BOL.Domain.Enums.Importing;

public enum ImportStatusGroup
{
    All = 0,
    Successful = 1,
    Failed = 2,
    Unknown = 3,
    PendingPartial = 4,
    FailedNoLinks = 5
}

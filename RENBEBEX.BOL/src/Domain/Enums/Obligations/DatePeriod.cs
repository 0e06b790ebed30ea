/*
 * Obligation date periods, Week 0 through Year 3.
 */
namespace RENBEBEX.BOL.Domain.Enums.Obligations;

public enum DatePeriod
{
    Week = 0,
    Month = 1,
    Quarter = 2,
    Year = 3
}

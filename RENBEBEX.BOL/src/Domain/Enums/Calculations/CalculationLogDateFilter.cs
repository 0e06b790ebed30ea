/*
 * Which date a calculation log filter checks, or any date.
 */
namespace RENBEBEX.BOL.Domain.Enums.Calculations;

public enum CalculationLogDateFilter
{
    AnyDate,
    CalculationRun,
    SampleDate
}

/*
 * Built-in reports: obligation status (0) and lithology (1).
 */
namespace RENBEBEX.BOL.Domain.Enums.Reporting;

public enum StandardReport
{
    ObligationStatusReport,
    LithologyReport
}

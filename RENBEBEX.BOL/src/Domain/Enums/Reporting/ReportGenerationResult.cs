/*
 * Outcome of generating a report, including an invalid stored procedure.
 */
namespace RENBEBEX.BOL.Domain.Enums.Reporting;

public enum ReportGenerationResult
{
    Success,
    InvalidStoredProcedure,
    Error
}

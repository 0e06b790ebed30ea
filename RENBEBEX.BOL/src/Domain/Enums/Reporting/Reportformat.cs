/*
 * Report output formats numbered from 1, so 0 names no member.
 */
namespace RENBEBEX.BOL.Domain.Enums.Reporting;

public enum ReportFormat
{
    PDF = 1,
    RPT = 2,
    HTML = 3,
    Word = 4
}

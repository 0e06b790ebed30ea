/*
 * Report export targets: Pdf 0, Word 1, Crystal 2.
 */
namespace RENBEBEX.BOL.Domain.Enums.Reporting;

public enum ExportType
{
    Pdf = 0,
    Word = 1,
    Crystal = 2,
}

/*
 * Where a report folder lives: none, web folder or data folder.
 */
namespace RENBEBEX.BOL.Domain.Enums.Reporting;

public enum ReportFolderMode
{
    None = 0,
    WebFolder = 1,
    DataFolder = 2,
}

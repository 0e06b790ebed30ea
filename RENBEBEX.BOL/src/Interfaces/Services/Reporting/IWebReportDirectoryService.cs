/*
 * Exposes a read-only file path for report files.
 */
namespace RENBEBEX.BOL.Interfaces.Services.Reporting;

public interface IWebReportDirectoryService
{
    string FilePath { get; }
}

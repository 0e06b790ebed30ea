/*
 * Exposes a read-only file path for Excel files.
 */
namespace RENBEBEX.BOL.Interfaces.Services.Exports;

public interface IWebExcelDirectoryService
{
    string FilePath { get; }
}

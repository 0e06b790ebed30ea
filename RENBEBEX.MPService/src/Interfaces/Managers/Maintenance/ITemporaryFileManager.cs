/*
 * Deletes temporary files of two kinds: Crystal files and desktop logs.
 */
namespace RENBEBEX.MPService.Interfaces.Managers.Maintenance;

using System.Threading.Tasks;

public interface ITemporaryFileManager
{
    Task CleanCrystalFilesAsync();
    Task CleanDesktopLogsAsync();
}

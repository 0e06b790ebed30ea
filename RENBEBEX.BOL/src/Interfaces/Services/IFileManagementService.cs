/*
 * Removes files in a directory that were not accessed in the last hour, skipping names that
 * contain the given text.
 */
namespace RENBEBEX.BOL.Interfaces.Services
{
	public interface IFileManagementService
	{
		void RemoveFilesNotAccessedInLastHour(string directoryName, string ignoreFilesContaining);
	}
}

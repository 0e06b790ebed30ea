/*
 * Turns one filename part into a sanitised string for use in filenames.
 */
namespace RENBEBEX.PrinoNex.Interfaces.Services.Exporting;

public interface IFilenameSanitiserService
{
    string SanitiseForFilename(string filenamePart);
}

/*
 * Returns a file path string for a culture and a database id.
 */
namespace RENBEBEX.PrinoNex.Interfaces.Services.Locales;

public interface IWebTranslationCacheFileService
{
    string FilePath(string culture, int databaseId);
}

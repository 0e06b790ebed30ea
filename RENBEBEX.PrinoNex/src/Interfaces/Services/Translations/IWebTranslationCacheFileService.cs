/*
 * Declares the path of a translation cache file for a culture and database id.
 */
namespace RENBEBEX.PrinoNex.Interfaces.Services.Translations
{
    public interface IWebTranslationCacheFileService
    {
        string FilePath(string culture, int databaseId);
    }
}

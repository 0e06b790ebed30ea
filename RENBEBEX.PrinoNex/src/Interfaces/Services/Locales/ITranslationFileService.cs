/*
 * Builds every translation for a culture into a string dictionary. It also loads translation files
 * or raw data using optional change timestamps, and finds a file's last-modified time.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.PrinoNex.Models.Responses.Locales;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Locales;

public interface ITranslationFileService
{
    Task<IDictionary<string, string>> BuildAllTranslationsAsync(string culture, ISettings settings);
    TranslationResponse LoadFile(string culture, DateTime? lastChange, DateTime? contentModified, int databaseId);
    RawTranslationResponse LoadRawData(string culture, DateTime? lastChange, DateTime? contentModified);
    DateTime? GetFilelastModified(int databaseId, string culture, string strCacheFile, DateTime? contentModified);
    /// <summary>
    /// The result is nullable, unlike LoadRawData.
    /// </summary>
    RawTranslationResponse? LoadRawTranslations(string culture);
}

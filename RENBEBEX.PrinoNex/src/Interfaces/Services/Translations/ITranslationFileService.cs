/*
 * Declares translation file handling: building all translations for a culture asynchronously,
 * loading processed or raw translation data against last-change and content-modified times, and
 * finding a cached file's last modification time per database and culture.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.PrinoNex.Models.Responses.Locales;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Translations
{
    public interface ITranslationFileService
    {
        Task<IDictionary<string, string>> BuildAllTranslationsAsync(string culture, ISettings settings);

        TranslationResponse LoadFile(string culture, DateTime? lastChange, DateTime? contentModified, int databaseId);

        RawTranslationResponse LoadRawData(string culture, DateTime? lastChange, DateTime? contentModified);

        DateTime? GetFilelastModified(int databaseId, string culture, string strCacheFile, DateTime? contentModified);

        RawTranslationResponse LoadRawTranslations(string culture);
    }
}

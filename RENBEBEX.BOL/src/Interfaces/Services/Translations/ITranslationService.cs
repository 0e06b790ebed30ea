/*
 * Declares translation lookups. A resource is looked up by name, or for a culture with optional
 * overrides, or as raw text. Further members cover a generated time per database, cache
 * invalidation per culture name, cleaning of resource keys and translation of uncleaned names,
 * core object translations per culture and database, and a language id for a culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace RENBEBEX.BOL.Interfaces.Services.Translations;

public interface ITranslationService
{
    string GetTranslation(string resourceName);

    string GetTranslation(string resourceName, bool includeOverrides, CultureInfo culture);

    string GetRawTranslation(string resourceName, CultureInfo culture);

    DateTime? GetGeneratedDateTime(int databaseId, CultureInfo cultureInfo);

    void InvalidateCache(string culture);

    string CleanAndTranslate(string unsafeResourceName);

    IEnumerable<KeyValuePair<string, string>> GetCoreObjectTranslations(string culture, int databaseId);

    int GetLanguageId(CultureInfo culture);

    string CleanResourceKey(string resourceKey);
}

/*
 * Wraps the static Translation manager for the current request. The database id is read from
 * settings once, when the service is built, and is used by the single-argument GetTranslation. The
 * other methods pass their culture or database straight through to the manager.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Enums;
using RENBEBEX.DAL.Gateway.Results.Users;
using RENBEBEX.PrinoNex.Interfaces.Services.Locales;
using RENBEBEX.PrinoNex.Managers.Locales;

using Microsoft.AspNetCore.Http;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Caching;
using ITranslationService = RENBEBEX.BOL.Interfaces.Services.Translations.ITranslationService;

namespace RENBEBEX.PrinoNex.Services.Locales;

public class TranslationService : ITranslationService
{
    private readonly int? _databaseId;
    private readonly IHttpContextAccessor _httpContextAccessor;
    public TranslationService(ISettings settings, IHttpContextAccessor httpContextAccessor)
    {
        // Later changes to CurrentDatabaseID in settings are not seen by this instance.
        _databaseId = settings.CurrentDatabaseID;
        _httpContextAccessor = httpContextAccessor;
    }
    /// <summary>
    /// Strips spaces, hyphens, brackets and parentheses and turns &amp; into and, so Sample Point
    /// (R&amp;D) becomes SamplePointRandD. If the lookup gives back the cleaned key itself, the
    /// original text is returned instead.
    /// </summary>
    public string CleanAndTranslate(string unsafeResourceName)
    {
        string key = GenerateCleanKey(unsafeResourceName);
        string translation = this.GetTranslation(key);
        if (translation == key) { translation = unsafeResourceName; }
        return translation;
    }

    public string CleanResourceKey(string resourceKey)
    {
        return GenerateCleanKey(resourceKey);
    }

    public string GetTranslation(string resourceName)
    {
        // Uses the thread's current culture and the database id captured at construction, with
        // overrides on.
        return Translation.Translate(resourceName, true, CultureInfo.CurrentCulture, this._databaseId);
    }

    public string GetRawTranslation(string resourceName, CultureInfo culture)
    {
        return Translation.RawTranslate(resourceName, culture.Name, this._httpContextAccessor.HttpContext);
    }

    public string GetTranslation(string resourceName, bool includeOverrides, CultureInfo culture)
    {
        return Translation.TranslateAndFill(resourceName, includeOverrides, culture);
    }

    public int GetLanguageId(CultureInfo culture)
    {
        return Translation.GetLanguageId(culture);
    }

    public DateTime? GetGeneratedDateTime(int databaseId, CultureInfo cultureInfo) => Translation.GetGeneratedDateTime(databaseId, cultureInfo.Name);

    public void InvalidateCache(string culture) => Translation.InvalidateCache(culture);

    public IEnumerable<KeyValuePair<string, string>> GetCoreObjectTranslations(string culture, int databaseId)
        => Translation.GetCoreObjectTranslations(culture, databaseId);

    /// <summary>
    /// Replacements run in order; each removes every occurrence, and only &amp; gains text.
    /// </summary>
    private static string GenerateCleanKey(string name)
    {
        return name
            .Replace(" ", string.Empty)
            .Replace("-", string.Empty)
            .Replace("(", string.Empty)
            .Replace(")", string.Empty)
            .Replace("&", "and")
            .Replace("[", string.Empty)
            .Replace("]", string.Empty);
    }
}

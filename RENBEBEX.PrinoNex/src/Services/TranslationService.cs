/*
 * Adapts the static Translation helper to the ITranslationService interface. It supplies the
 * current database id, captured from settings at construction, and for raw lookups the current
 * HttpContext. CleanAndTranslate and CleanResourceKey first reduce a display name to a resource
 * key.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using RENBEBEX.BOL;
using RENBEBEX.PrinoNex.AppCode;
using Microsoft.AspNetCore.Http;
using ITranslationService = RENBEBEX.BOL.Interfaces.ITranslationService;

namespace RENBEBEX.PrinoNex.Services
{
    public class TranslationService : ITranslationService
    {
        private readonly int? _databaseId;
        private readonly IHttpContextAccessor _httpContextAccessor;

        public TranslationService(RENBEBEX.BOL.Interfaces.ISettings settings, IHttpContextAccessor httpContextAccessor)
        {
            _databaseId = settings.CurrentDatabaseID;
            _httpContextAccessor = httpContextAccessor;
        }

        public string CleanAndTranslate(string unsafeResourceName)
        {
            var resourceKey = GenerateCleanKey(unsafeResourceName);
            var translatedResource = GetTranslation(resourceKey);
            // When the lookup returns the cleaned key unchanged, it is treated as untranslated and
            // the caller's original text is returned. For example, "Start Date (UTC)" cleans to
            // StartDateUTC, and if that comes back unchanged the result is "Start Date (UTC)".
            if (translatedResource == resourceKey)
            {
                translatedResource = unsafeResourceName;
            }
            return translatedResource;
        }

        public string CleanResourceKey(string resourceKey)
        {
            return GenerateCleanKey(resourceKey);
        }

        public string GetTranslation(string resourceName)
        {
            // Uses the thread's current culture and the captured database id. The overload below
            // takes an explicit culture and override flag but passes no database id.
            return Translation.Translate(resourceName, true, CultureInfo.CurrentCulture, _databaseId);
        }

        public string GetRawTranslation(string resourceName, CultureInfo culture)
        {
            return Translation.RawTranslate(resourceName, culture.Name, _httpContextAccessor.HttpContext);
        }

        public string GetTranslation(string resourceName, bool includeOverrides, CultureInfo culture)
        {
            return Translation.TranslateAndFill(resourceName, includeOverrides, culture);
        }

        public int GetLanguageId(CultureInfo culture)
        {
            return Translation.GetLanguageId(culture);
        }

        public DateTime? GetGeneratedDateTime(int databaseId, CultureInfo cultureInfo)
        {
           return Translation.GetGeneratedDateTime(databaseId, cultureInfo.Name);
        }

        public void InvalidateCache(string culture)
        {
            Translation.InvalidateCache(culture);
        }

        public IEnumerable<KeyValuePair<string, string>> GetCoreObjectTranslations(string culture, int databaseId)
        {
            return Translation.GetCoreObjectTranslations(culture, databaseId);
        }
        
        private static string GenerateCleanKey(string name)
        {
            // Spaces, hyphens, parentheses and square brackets are removed, and an ampersand
            // becomes "and", so "R&D [x]" becomes "RandDx".
            return name.Replace(" ", string.Empty)
                .Replace("-", string.Empty)
                .Replace("(", string.Empty)
                .Replace(")", string.Empty)
                .Replace("&", "and")
                .Replace("[", string.Empty)
                .Replace("]", string.Empty);
        }
    }
}

/*
 * Implements ITranslationService as a pass-through: every lookup returns the resource name or key
 * unchanged, the date, language and core-object queries return null, 0 or an empty sequence, and
 * cache invalidation does nothing.
 */
using RENBEBEX.BOL.Interfaces;
using System.Globalization;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Services
{
    public class  NonTranslatedService : ITranslationService
    {
        public string GetTranslation(string resourceName)
        {
            return resourceName;
        }

        public string GetTranslation(string resourceName, bool includeOverrides, CultureInfo culture)
        {
            return resourceName;
        }

        public string GetRawTranslation(string resourceName, CultureInfo culture)
        {
            return resourceName;
        }

        public DateTime? GetGeneratedDateTime(int databaseId, CultureInfo cultureInfo)
        {
            return null;
        }

        public void InvalidateCache(string culture)
        {
        }

        /// <summary>
        /// CleanAndTranslate does not call CleanResourceKey, so the input comes back exactly as
        /// given.
        /// </summary>
        public string CleanAndTranslate(string unsafeResourceName)
        {
            return unsafeResourceName;
        }

        public IEnumerable<KeyValuePair<string, string>> GetCoreObjectTranslations(string culture, int databaseId)
        {
            return Enumerable.Empty<KeyValuePair<string, string>>();
        }

        public int GetLanguageId(CultureInfo culture)
        {
            return 0;
        }

        /// <summary>
        /// Unlike the other members, this one changes its input: it strips spaces, hyphens,
        /// parentheses and square brackets and turns &amp; into "and", so "Fire &amp; Safety (UK)"
        /// becomes "FireandSafetyUK".
        /// </summary>
        public string CleanResourceKey(string resourceKey)
        {
            return resourceKey
                .Replace(" ", string.Empty)
                .Replace("-", string.Empty)
                .Replace("(", string.Empty)
                .Replace(")", string.Empty)
                .Replace("&", "and")
                .Replace("[", string.Empty)
                .Replace("]", string.Empty);
        }
    }
}

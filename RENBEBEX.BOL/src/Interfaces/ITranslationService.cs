/*
 * Translation lookups by resource name, either plainly or with overrides and culture chosen. The
 * service also invalidates its cache per culture, cleans resource keys, returns core object name
 * pairs for a database, and maps a culture to a language id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace RENBEBEX.BOL.Interfaces
{
	public interface ITranslationService
	{
		string GetTranslation(string resourceName);

		string GetTranslation(string resourceName, bool includeOverrides, CultureInfo culture);

		string GetRawTranslation(string resourceName, CultureInfo culture);

        /// <summary>
        /// This reads a generated date and time for a database, formatted for the given culture.
        /// </summary>
        DateTime? GetGeneratedDateTime(int databaseId, CultureInfo cultureInfo);

        void InvalidateCache(string culture);

		string CleanAndTranslate(string unsafeResourceName);

		IEnumerable<KeyValuePair<string, string>> GetCoreObjectTranslations(string culture, int databaseId);

		int GetLanguageId(CultureInfo culture);

		string CleanResourceKey(string resourceKey);
	}
}

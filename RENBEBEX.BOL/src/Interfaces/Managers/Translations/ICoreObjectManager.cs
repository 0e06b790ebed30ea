/*
 * Declares two culture-wide reads: a nullable last-modified time for a CultureInfo, and, for a
 * language ID, a map from each integer key to a string-to-string dictionary.
 */
using System.Globalization;

namespace RENBEBEX.BOL.Interfaces.Managers.Translations
{
    public interface ICoreObjectManager
    {
        Task<DateTime?> GetModifiedAcrossAllAsync(CultureInfo culture);
        
        Task<Dictionary<int, Dictionary<string, string>>> GetCoreObjectsAcrossAllAsync(int languageId);
    }
}

/*
 * Picks the language code for the current thread culture. zh-CN maps straight to zh-CHS; otherwise
 * the full culture name wins if an available language has that code, then the two-letter ISO code,
 * and en-GB when neither matches. For example, fr-CA with only fr available returns fr.
 */
using RENBEBEX.BOL.Domain.Translations;
using RENBEBEX.PrinoNex.Interfaces.Services.Locales;

using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RENBEBEX.PrinoNex.Services.Locales;

public class LanguageService : ILanguageService
{
    public string CurrentCultureCode(IEnumerable<Language> availableLanguages)
    {
        string currentLanguage = CultureInfo.CurrentCulture.Name;
        string currentLanguageIso = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

        if (currentLanguage == "zh-CN")
        {
            return "zh-CHS";
        }
        else if (availableLanguages.Any(x => x.Code == currentLanguage))
        {
            return currentLanguage;
        }
        else if (availableLanguages.Any(x => x.Code == currentLanguageIso))
        {
            return currentLanguageIso;
        }
        else
        {
            return "en-GB";
        }
    }
}

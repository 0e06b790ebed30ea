/*
 * Chooses the culture code to use from the current culture and the languages on offer.
 */
using RENBEBEX.BOL.Domain.Translations;
using RENBEBEX.PrinoNex.Interfaces.Services.Translations;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RENBEBEX.PrinoNex.Services.Translations
{
    public class LanguageService: ILanguageService
    {
        public string CurrentCultureCode(IEnumerable<Language> availableLanguages)
        {
            var currentLanguage = CultureInfo.CurrentCulture.Name;
            var currentLanguageIso = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            
            // Checks run in order. zh-CN maps to zh-CHS before availability is checked. Next comes
            // an exact culture-name match, then the two-letter language, so fr-CA with only fr
            // available gives fr. If nothing matches, the result is en-GB.
            if (currentLanguage == "zh-CN")
            {
                return "zh-CHS";
            }
            if (availableLanguages.Any(x => x.Code == currentLanguage))
            {
                return currentLanguage;
            }
            if (availableLanguages.Any(x => x.Code == currentLanguageIso))
            {
                return currentLanguageIso;
            }
            return "en-GB";
        }
    }
}

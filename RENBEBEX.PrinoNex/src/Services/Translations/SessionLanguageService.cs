/*
 * Picks the culture code for the current user and applies it to the request thread.
 * CurrentCultureCode returns the code cached in session under SelectedLanguage. On first use it
 * derives a code from the thread's current culture, trying the full name and then the two-letter
 * language against the available languages, and caches the result. SetLanguage switches the
 * thread's UI and formatting cultures when the code differs from the current culture.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Web;
using RENBEBEX.PrinoNex.Interfaces.Services.Translations;
using RENBEBEX.BOL.Domain.Translations;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Services.Translations
{
    public class SessionLanguageService : ILanguageService
    {
        private readonly HttpSessionStateBase _session;

        public SessionLanguageService(HttpContextBase context)
        {
            _session = context.Session;
        }

        public string CurrentCultureCode(IEnumerable<Language> availableLanguages)
        {
            bool sessionActive = _session["SelectedLanguage"] != null;

            if (sessionActive)
            {
                return _session["SelectedLanguage"].ToString();
            }

            // Resources are loading in this order.  the .NET 4.6 may alwasys default to Chinese (Simplified) because it may detect this as a Chinese (zh-CN) machine
            // overriding this detection
            var currentLanguage = CultureInfo.CurrentCulture.Name;
            var currentLanguageIso = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            string currentCultureCode;

            // zh-CN is mapped to zh-CHS before any availability check, so zh-CHS is chosen even
            // when the list lacks it.
            if (currentLanguage == "zh-CN")
            {
                currentCultureCode = "zh-CHS";
            }
            else if (availableLanguages.Any(x => x.Code == currentLanguage))
            {
                currentCultureCode = currentLanguage;
            }
            else if (availableLanguages.Any(x => x.Code == currentLanguageIso))
            {
                currentCultureCode = currentLanguageIso;
            }
            else
            {
                // Fallback language in staged distribution, will load if there are no language resx files present
                currentCultureCode = "en-GB";
            }

            // Once cached, later changes to the thread culture or the available languages no
            // longer affect the result for this session.
            _session["SelectedLanguage"] = currentCultureCode;

            return currentCultureCode;
        }

        public void SetLanguage(string languageCode)
        {
            string currentThreadLanguageName = CultureInfo.CurrentCulture.Name;

            // The comparison ignores case, so "EN-gb" against en-GB leaves the thread unchanged.
            bool sameLanguage = currentThreadLanguageName.Equals(languageCode, StringComparison.OrdinalIgnoreCase);
            if (!sameLanguage)
            {
                // The UI culture accepts a neutral code such as fr, while CreateSpecificCulture
                // turns it into a specific culture such as fr-FR for formatting.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(languageCode);
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(languageCode);
            }
        }
    }
}

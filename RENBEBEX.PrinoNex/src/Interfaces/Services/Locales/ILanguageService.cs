/*
 * Picks a current culture code string from the available languages.
 */
using RENBEBEX.BOL.Domain.Translations;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Locales;

public interface ILanguageService
{
    string CurrentCultureCode(IEnumerable<Language> availableLanguages);
}

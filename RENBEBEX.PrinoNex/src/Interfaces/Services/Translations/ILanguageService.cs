/*
 * Declares choice of the current culture code from a set of available languages.
 */
using RENBEBEX.BOL.Domain.Translations;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Translations
{
    public interface ILanguageService
    {
        string CurrentCultureCode(IEnumerable<Language> availableLanguages);
    }
}

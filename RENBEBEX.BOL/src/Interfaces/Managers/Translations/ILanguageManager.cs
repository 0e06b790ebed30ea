/*
 * Declares looking up one Language by its code and listing the selectable languages.
 */
using RENBEBEX.BOL.Domain.Translations;

namespace RENBEBEX.BOL.Interfaces.Managers.Translations
{
    public interface ILanguageManager
    {
        Task<Language> GetAsync(string languageCode);

        Task<IEnumerable<Language>> GetSelectableLanguagesAsync();
    }
}

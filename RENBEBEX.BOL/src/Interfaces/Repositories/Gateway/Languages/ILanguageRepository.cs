using RENBEBEX.BOL.Domain.Translations;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Languages
{
    /// <summary>
    /// Defines the behaviour of a repository for handling languages
    /// </summary>
    public interface ILanguageRepository
    {
        Task<IEnumerable<Language>?> GetAllAsync();

        /// <summary>
        /// Returns null for a language code that is not known.
        /// </summary>
        Task<Language?> GetAsync(string languageCode);
    }
}

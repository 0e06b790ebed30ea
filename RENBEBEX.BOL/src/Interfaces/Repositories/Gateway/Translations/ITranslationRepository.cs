namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Translations
{
    /// <summary>
    /// Defines the behaviour of a repository for handling translation in a Gateway database
    /// </summary>
    public interface ITranslationRepository
    {
        /// <summary>
        /// Deletes by culture and key together.
        /// </summary>
        Task DeleteAsync(string culture, string key);

        /// <summary>
        /// Save a translation
        /// </summary>
        /// <param name="culture">Language code</param>
        /// <param name="key">identifier</param>
        /// <param name="value">translated text</param>
        /// <returns>Task</returns>
        Task SaveAsync(string culture, string key, string value);
    }
}

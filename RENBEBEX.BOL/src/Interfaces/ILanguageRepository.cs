using RENBEBEX.DAL.Gateway;
using System.Collections.Generic;
using LM = RENBEBEX.BOL.ClientData;
using TKC = RENBEBEX.BOL.ClientData.Translations;

namespace RENBEBEX.BOL.Interfaces
{
    /// <summary>
    /// Methods to support manipulating translations overrides
    /// </summary>
    public interface ILanguageRepository
    {
        /// <summary>
        /// Reads all items or one by id.
        /// </summary>
        ICollection<LM.LanguageItem> Get();

        LM.LanguageItem Get(int id);

        /// <summary>
        /// Maps each key to its override for the given culture name.
        /// </summary>
        Dictionary<string, TKC.TranslationOverride> GetOverrides(string sCulture);

        /// <summary>
        /// Returns every stored value for one key.
        /// </summary>
        IEnumerable<tblGlobalLanguage> GetOverrideValues(string key);

        /// <summary>
        /// Searches for override values with a key that matches the pattern {AD:[User defined field ID]}.
        /// </summary>
        /// <returns>A collection of override values with matching keys.</returns>
        IEnumerable<tblGlobalLanguage> GetUserDefinedFieldOverrides();
    }
}

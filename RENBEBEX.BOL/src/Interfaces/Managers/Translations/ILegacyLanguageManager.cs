/*
 * Declares synchronous language reads: every LanguageItem or one by ID, and a dictionary of
 * TranslationOverride entries keyed by string for a culture name. It also returns raw
 * tblGlobalLanguage rows, either for one key or for user-defined fields.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.Translations;
using RENBEBEX.DAL.Gateway.Entities.Locales;
// the row type GatewayContext.tblGlobalLanguages holds
using tblGlobalLanguage = RENBEBEX.DAL.Gateway.tblGlobalLanguage;

namespace RENBEBEX.BOL.Interfaces.Managers.Translations
{
    public interface ILegacyLanguageManager
    {
        ICollection<LanguageItem> Get();
        
        LanguageItem Get(int id);
        
        Dictionary<string, TranslationOverride> GetOverrides(string sCulture);
        
        IEnumerable<tblGlobalLanguage> GetOverrideValues(string key);

        IEnumerable<tblGlobalLanguage> GetUserDefinedFieldOverrides();
    }
}

/*
 * Saves or deletes a translation value, keyed by culture and key, by calling stored procedures on
 * the gateway context, with each call run through AsyncHelper.Async.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Translations;
using static RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories.Translations;

public class TranslationRepository(System.Lazy<GatewayContext> lazyContext) : BaseRepository(lazyContext), ITranslationRepository
{
    /// <summary>
    /// The lambda is a statement block, so any value the procedure returns is discarded.
    /// </summary>
    public Task SaveAsync(string culture, string key, string value) => Async(() => { Context.sp_GlobalLanguage_Save(culture, key, value); });

    public Task DeleteAsync(string culture, string key) => Async(() => { Context.usp_GlobalLanguage_Delete(culture, key); });
}

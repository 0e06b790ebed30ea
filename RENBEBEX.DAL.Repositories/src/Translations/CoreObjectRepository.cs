/*
 * Builds a name lookup for one language from the display-name stored procedure. Each row is keyed
 * by its default name with spaces removed, and its value is the display name, or the default name
 * when the display name is null or empty.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Translations;

namespace RENBEBEX.DAL.Repositories.Translations;

public class CoreObjectRepository : BaseRepository, ICoreObjectRepository
{
    public CoreObjectRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
    {
    }

    public Task<IEnumerable<KeyValuePair<string, string>>> GetAsync(int languageId)
    {
        return AsyncHelper.Async(() =>
        {
            var displayNames = Context.sproc_WEB_Globalisation_DisplayNames(1, languageId);

            Dictionary<string, string> dictionary = new Dictionary<string, string>();

            foreach (var name in displayNames)
            {
                string value = name.sDisplayName;
                if (string.IsNullOrEmpty(value))
                { 
                    value = name.sDefaultName;
                }

                // Removing spaces turns "Sales Order" into the key "SalesOrder", so two rows that
                // reduce to the same key make Add throw.
                dictionary.Add(name.sDefaultName.Replace(" ",""), value);
                
            }

            return (IEnumerable<KeyValuePair<string, string>>)dictionary;
        });
    }

}

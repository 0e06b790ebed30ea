/*
 * Switches the current database, but only to one listed for the given user. It then points the
 * settings' user id at that user's record in the chosen database, fetching or creating the record.
 * Settings are changed in place, so callers see the effects in the order the steps run.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.PrinoNex.Interfaces.Services.Databases;
using System.Linq;

namespace RENBEBEX.PrinoNex.Services.Databases;

public class DatabaseSwitcher : IDatabaseSwitcher
{
    private readonly ISettings _settings;
    private readonly IDatabaseRepository _databaseRepository;
    private readonly IDatabaseUserManager _databaseUserManager;

    public DatabaseSwitcher(
        ISettings settings,
        IDatabaseRepository databaseRepository,
        IDatabaseUserManager databaseUserManager)
    {
        _settings = settings;
        _databaseRepository = databaseRepository;
        _databaseUserManager = databaseUserManager;
    }
    
    public void SwitchTo(int databaseId, UserPrincipalities userPrincipalities)
    {
        var databases = _databaseRepository.ListDatabasesForUser(userPrincipalities);
        
        var database = databases.FirstOrDefault(x => x.Key == databaseId);

        // A zero Key means the id matched none of the user's databases, so returning here leaves
        // both settings untouched.
        if (database.Key == 0)
        {
            return;
        }

        _settings.CurrentDatabaseID = database.Key;

        // This blocks on the async lookup. If the lookup returns null, CurrentDatabaseID has
        // already changed while MP5UserID keeps its previous value.
        var databaseUser = _databaseUserManager.GetOrCreateUserAsync(userPrincipalities.GetUser().Username, database.Key).GetAwaiter().GetResult();

        if (databaseUser != null)
        {
            _settings.MP5UserID = databaseUser.Id;
        }
    }
}

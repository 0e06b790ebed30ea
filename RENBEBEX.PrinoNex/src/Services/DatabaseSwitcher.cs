/*
 * Switches the user's current database, but only to one listed as available for that user; for any
 * other id it returns without changing settings. After storing the new database id, it finds or
 * creates the user's account in that database and stores that account's id as the current user id.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.PrinoNex.Interfaces.Services;

namespace RENBEBEX.PrinoNex.Services
{
    public class DatabaseSwitcher : IDatabaseSwitcher
    {
        private readonly ISettings _settings;
        private readonly IDatabaseRepository _databaseRepository;
        private readonly Func<int, IUsersRepository> _usersRepositoryFunc;

        public DatabaseSwitcher(ISettings settings, IDatabaseRepository databaseRepository, Func<int, IUsersRepository> usersRepositoryFunc)
        {
            _settings = settings;
            _databaseRepository = databaseRepository;
            _usersRepositoryFunc = usersRepositoryFunc;
        }

        public void SwitchTo(int databaseId, UserPrincipalities userPrincipalities)
        {
            var databasesForUser = _databaseRepository.ListDatabasesForUser(userPrincipalities);

            //change the current database
            var newDatabase = databasesForUser.FirstOrDefault(x => x.Id == databaseId);

            if (newDatabase is not null)
            {
                // The database id is stored before the user lookup below, which blocks the thread
                // until the asynchronous call finishes.
                _settings.CurrentDatabaseID = newDatabase.Id;
            }
            else
            {
                return;
            }
        
            //find or create user in database
            var newDatabaseUser = _usersRepositoryFunc(databaseId).GetOrCreateUserAsync(userPrincipalities.GetUser().Username).GetAwaiter().GetResult();

            //set current user to identity user in the newly selected database
            if (newDatabaseUser != null) 
            { 
                // If no user comes back, the database id has already changed while MP5UserID keeps
                // its previous value.
                _settings.MP5UserID = newDatabaseUser.Id;
            }
        }

    }
}

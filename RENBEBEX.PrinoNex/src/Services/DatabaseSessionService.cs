/*
 * Chooses the database a user's session works against and records it in the settings. For
 * non-passthrough logins other than _superuser, it reads the user's stored current database and
 * keeps it only if it is still among the databases listed for that user. Otherwise it falls back
 * to the first listed one. A changed choice is written back through the gateway and reported as
 * DatabaseChanged, and an empty list gives NoDatabases. Passthrough and _superuser logins skip all
 * of this and report SetupSuccessful.
 */
using System.Linq;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Services;
using RENBEBEX.DAL;
using RENBEBEX.PrinoNex.Domain.Enums;
using RENBEBEX.PrinoNex.Domain.Enums.SetupResults;

namespace RENBEBEX.PrinoNex.Services
{
    public class DatabaseSessionService
    {
        public UserDatabaseSetupResultType SetupSession(string username, bool isPassthrough)
        {
            if (!isPassthrough && !username.Equals("_superuser", System.StringComparison.InvariantCultureIgnoreCase))
            {
                var gatewayUserRepository = ServiceLocator.Current.Create<IGatewayUserRepository>();
                var databaseId = gatewayUserRepository.GetCurrentDatabaseForUsernameAsync(username).RunSync();
                var settings = ServiceLocator.Current.Create<ISettings>();

                using (var gatewayDatabaseRepository = ServiceLocator.Current.Create<IDatabaseRepository>())
                {
                    var availableDatabases = gatewayDatabaseRepository.ListDatabasesForUser(username);

                    var databaseToUse = databaseId;
                    if (databaseToUse.HasValue)
                    {
                        // A stored id that is no longer in the user's list is dropped. For
                        // example, stored 7 with available 3 and 5 falls through to 3.
                        var dbExists = availableDatabases.FirstOrDefault(x => x.Id == databaseToUse.Value) != null;
                        if (!dbExists)
                        {
                            databaseToUse = null;
                        }
                    }

                    if (!databaseToUse.HasValue)
                    {
                        var database = availableDatabases.FirstOrDefault();
                        if (database != null)
                        {
                            databaseToUse = database.Id;
                        }
                    }

                    if (databaseToUse.HasValue)
                    {
                        settings.CurrentDatabaseID = databaseToUse.Value;

                        // The nullable ids are compared, so a user with no stored database who is
                        // given one here also counts as changed and is persisted.
                        if (databaseId != databaseToUse)
                        {
                            var gateway = ServiceLocator.Current.Create<IGatewayDatabase>();
                            gateway.UpdateDatabaseForUsername(username, databaseToUse.Value);

                            return UserDatabaseSetupResultType.DatabaseChanged;
                        }
                    }
                    else
                    {
                        return UserDatabaseSetupResultType.NoDatabases;
                    }
                }
            }

            // Reached for skipped logins and when the stored database was still available.
            return UserDatabaseSetupResultType.SetupSuccessful;
        }
    }
}

/*
 * Manages which databases are directly assigned to a user through four context calls, each run
 * through the statically imported AsyncHelper.Async. The two reads turn rows into id/name pairs,
 * one listing databases assigned to the user and the other listing those that are not. Assigning
 * and unassigning pass the user id, the database id and the acting principalities' update
 * parameters to the context.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories.SystemDatabases
{
    public class UserDatabaseRepository : BaseRepository, IUserDatabaseRepository
    {
        public UserDatabaseRepository(Lazy<GatewayContext> context) : base(context) { }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetDatabasesDirectlyAssignedToUserAsync(Guid userId)
        {
            // The Select is not materialised here, so the id/name pairs are built when the caller
            // enumerates the result.
            return Async(() => Context.GetDatabasesForUser(userId)
                .Select(x => new KeyValuePair<int, string>(x.Id, x.Name)));
        }

        public Task<IEnumerable<KeyValuePair<int, string>>> GetDatabasesNotDirectlyAssignedToUserAsync(Guid userId)
        {
            return Async(() => Context.GetUnselectedDatabasesForUser(userId)
                .Select(x => new KeyValuePair<int, string>(x.Id, x.Name)));
        }

        public Task AssignDatabaseToUserAsync(Guid userId, int databaseId, UserPrincipalities userPrincipalities)
        {
            // GetUpdateParameters supplies the details of the principality making the change,
            // which the context receives along with the user and database ids.
            return Async(() => Context.AddUserDatabase(userId, databaseId, userPrincipalities.GetUpdateParameters()));
        }

        public Task UnassignDatabaseFromUserAsync(Guid userId, int databaseId, UserPrincipalities userPrincipalities)
        {
            return Async(() => Context.RemoveUserDatabase(userId, databaseId, userPrincipalities.GetUpdateParameters()));
        }
    }
}

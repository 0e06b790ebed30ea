using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Managers.Passthrough;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;

namespace RENBEBEX.BOL.Managers.Passthrough
{
    /// <summary>
    /// Restores a passthrough session from the data database that matches the given server and
    /// database names.
    /// </summary>
    public class PassThroughSessionManager : IPassThroughSessionManager
    {
        private readonly System.Func<int, IUserPrinoNexLinkRepository> _funcUserWebLinkRepository;
        private readonly IDataDatabaseRepository _dataDatabaseRepository;

        public PassThroughSessionManager(System.Func<int, IUserPrinoNexLinkRepository> funcUserWebLinkRepository,
            IDataDatabaseRepository dataDatabaseRepository)
        {
            _funcUserWebLinkRepository = funcUserWebLinkRepository;
            _dataDatabaseRepository = dataDatabaseRepository;
        }
        /// <summary>
        /// Leaves the passthrough entry in place.
        /// </summary>
        public Task<PassthroughSessionDetails> LoadAsync(PassthroughDetails passthroughDetails)
        {
            return LoadAsync(passthroughDetails, false);
        }

        /// <summary>
        /// Attempt to retrieve and load a MP5 session/user from the Passthrough.
        /// </summary>
        /// <param name="passthroughDetails">Passthrough details</param>
        /// <param name="clearEntry">true to clear the passthrough entry after processing, false to leave it</param>
        public async Task<PassthroughSessionDetails> LoadAsync(PassthroughDetails passthroughDetails, bool clearEntry)
        {
            // retrieve the database by i) ServerName (aka BasePath), and ii) DatabaseName
            var dbs = await _dataDatabaseRepository.GetByDetailsAsync(passthroughDetails.Server, passthroughDetails.Database).ConfigureAwait(false);

            // Materialised once so counting and reading the first item do not query twice.
            var databases = dbs.ToList();
            // Zero or several matching databases are both rejected, so an ambiguous server and
            // database pair never loads a session.
            if (databases.Count() == 1)
            {
                // Key is the database id used to build a repository for that database.
                var databaseId = databases.First().Key;

                // load the session
                return await _funcUserWebLinkRepository(databaseId).GetAsync(passthroughDetails, clearEntry).ConfigureAwait(false);
            }

            // return a default with - InValidDatabase - true
            return new PassthroughSessionDetails { InvalidDatabase = true };
        }
    }
}

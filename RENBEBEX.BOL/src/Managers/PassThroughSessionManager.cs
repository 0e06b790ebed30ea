/*
 * Resolves a passthrough request to a session in two steps. It first finds the data database that
 * matches the request's server and database names. It then asks a repository built for that
 * database's Id to load the session details. The factory field turns a database Id into that
 * repository, so each lookup gets one bound to the matched database.
 */
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.BOL.Managers
{
    /// <summary>
    /// Provides access to session management.
    /// </summary>
    public class PassThroughSessionManager : RENBEBEX.BOL.Interfaces.IPassThroughSessionManager
    {
        private readonly Func<int, Interfaces.Repositories.Data.Security.IUserPrinoNexLinkRepository> _funcUserWebLinkRepository;
        private readonly Interfaces.Repositories.Gateway.IDataDatabaseRepository _dataDatabaseRepository;

        public PassThroughSessionManager(
            Func<int, Interfaces.Repositories.Data.Security.IUserPrinoNexLinkRepository> funcUserWebLinkRepository,
            Interfaces.Repositories.Gateway.IDataDatabaseRepository dataDatabaseRepository)
        {
            _funcUserWebLinkRepository = funcUserWebLinkRepository;
            _dataDatabaseRepository = dataDatabaseRepository;
        }

        /// <summary>
        /// Asynchronously loads the passthrough details.
        /// </summary>
        public Task<PassthroughSessionDetails> LoadAsync(PassthroughDetails passthroughDetails)
        {
            // Delegates with clearEntry set to false.
            return LoadAsync(passthroughDetails, false);
        }

        /// <summary>
        /// Asynchronously loads the passthrough details.
        /// </summary>
        public async Task<PassthroughSessionDetails> LoadAsync(PassthroughDetails passthroughDetails, bool clearEntry)
        {
            IEnumerable<Domain.Database> allDatabases = await _dataDatabaseRepository.GetByDetailsAsync(passthroughDetails.Server, passthroughDetails.Database).ConfigureAwait(false);

            // Exactly one match is required; zero or several matches give a result with
            // InvalidDatabase set instead of picking one of them.
            if (allDatabases.Count() == 1)
            {
                // clearEntry is passed through unchanged to the repository's GetAsync.
                return await _funcUserWebLinkRepository(allDatabases.First().Id).GetAsync(passthroughDetails, clearEntry).ConfigureAwait(false);
            }
            else
            {
                return new PassthroughSessionDetails() { InvalidDatabase = true };
            }
        }
    }
}

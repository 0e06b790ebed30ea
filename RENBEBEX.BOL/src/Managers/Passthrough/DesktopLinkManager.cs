/*
 * Builds a query-string fragment for a desktop link. It reads the current database's server and
 * name from the gateway, creates a new desktop user session, and URL-encodes the server, database
 * and session id into the link.
 */
using RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Passthrough;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Passthrough;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.DAL.Gateway;

using System.Web;
using IDatabaseRepository = RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases.IDatabaseRepository;

namespace RENBEBEX.BOL.Managers.Passthrough
{
    public class DesktopLinkManager : IDesktopLinkManager
    {
        private readonly IDatabaseRepository _gatewayDatabaseRepository;
        private readonly ISettings _settings;
        private readonly IDesktopRepository _desktopRepository;

        public DesktopLinkManager(IDatabaseRepository databaseRepository, IDesktopRepository desktopRepository,
            ISettings settings)
        {
            _gatewayDatabaseRepository = databaseRepository;
            _settings = settings;
            _desktopRepository = desktopRepository;
        }

        /// <summary>
        /// A missing CurrentDatabaseID or MP5UserID becomes 0 through GetValueOrDefault. The
        /// session is always created with the Basic role.
        /// </summary>
        private MP5SessionDetails CreateDesktopSession()
        {
            // Get Server and Database details.
            var databaseDetails = _gatewayDatabaseRepository.GetDatabase(_settings.CurrentDatabaseID.GetValueOrDefault());

            // Create session
            var newSessionGuid = _desktopRepository.CreateDesktopUserSession(_settings.MP5UserID.GetValueOrDefault(), MP5Role.Basic);

            return new MP5SessionDetails
            {
                Server = databaseDetails.ServerName,
                DB = databaseDetails.DatabaseName,
                SessionId = newSessionGuid.ToString()
            };
        }

        /// <summary>
        /// Every call creates a new session, so each link carries a different GUID.
        /// </summary>
        public string CreateDesktopLink()
        {
            var sessionDetails = CreateDesktopSession();

            // The result starts with "&" so it can be appended to a URL that already has a query.
            // For example, server "a b" is encoded as "SERVER=a+b".
            return "&SERVER=" + HttpUtility.UrlEncode(sessionDetails.Server) +
                   "&DB=" + HttpUtility.UrlEncode(sessionDetails.DB) +
                   "&GUID=" + HttpUtility.UrlEncode(sessionDetails.SessionId);
        }
    }
}

/*
 * Builds query-string parameters that point a desktop client at the current database and at a
 * newly created desktop session. Every call creates a fresh session, so the parameters from one
 * call are never reused by the next.
 */
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using System.Web;
using IDatabaseRepository = RENBEBEX.BOL.Interfaces.Repositories.Gateway.IDatabaseRepository;
namespace RENBEBEX.BOL.Managers
{
    public class DesktopLinkManager : IDesktopLinkManager
    {
        private readonly IDatabaseRepository _gatewayDatabaseRepository;
        private readonly ISettings _settings;
        private readonly IDesktopRepository _desktopRepository;

        public DesktopLinkManager(IDatabaseRepository databaseRepository, IDesktopRepository desktopRepository, ISettings settings)
        {
            _gatewayDatabaseRepository = databaseRepository;
            _settings = settings;
            _desktopRepository = desktopRepository;
        }

        private ClientData.WebsiteUsersAndLogins.MP5SessionDetails CreateDesktopSession()
        {
            // If either the database id or the user id is unset in settings, GetValueOrDefault
            // falls back to 0.
            var database = _gatewayDatabaseRepository.GetDatabase(_settings.CurrentDatabaseID.GetValueOrDefault());
            var sessionId = _desktopRepository.CreateDesktopUserSession(_settings.MP5UserID.GetValueOrDefault(), MP5Role.Basic);
            return new ClientData.WebsiteUsersAndLogins.MP5SessionDetails
            {
                Server = database.ServerName,
                DB = database.DatabaseName,
                SessionId = sessionId.ToString()
            };
        }

        public string CreateDesktopLink()
        {
            var session = CreateDesktopSession();

            // The output starts with '&' so that it can be appended to an existing query. Each
            // value is URL-encoded; for example, server 'SQL 01' becomes 'SQL+01', giving
            // '&SERVER=SQL+01&DB=...&GUID=...'.
            return "&SERVER=" + HttpUtility.UrlEncode(session.Server) + "&DB=" + HttpUtility.UrlEncode(session.DB) + "&GUID=" + HttpUtility.UrlEncode(session.SessionId);
        }
    }
}

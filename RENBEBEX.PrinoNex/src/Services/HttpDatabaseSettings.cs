/*
 * Holds database connection settings as IDatabaseSettings, with the database ID read from the
 * settings cookie wrapper at construction.
 */
using RENBEBEX.BOL.Interfaces;

namespace RENBEBEX.PrinoNex.Services
{
    public class HttpDatabaseSettings : IDatabaseSettings
    {
        public string ServerName { get; private set; }
        public string DatabaseName { get; private set; }
        public bool IsWinAuth { get; private set; }
        public string Username { get; private set; }
        public string Password { get; private set; }
        public int DatabaseId { get; private set; }

        public bool HasConnectionStringDetails
        {
            get
            {
                // True only when server and database names are non-empty and either Windows
                // authentication is on or both user name and password are non-empty.
                return !string.IsNullOrEmpty(ServerName) &&
                       !string.IsNullOrEmpty(DatabaseName) &&
                       (IsWinAuth || (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password)));
            }
        }

        public HttpDatabaseSettings(HttpSettingsCookieWrapper cookieWrapper)
        {
            DatabaseId = cookieWrapper.DatabaseId;
        }
    }
}

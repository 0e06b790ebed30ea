/*
 * Opens an Entity Framework context on a given server and database with the supplied credentials,
 * then creates or clears user sessions through stored procedures. The constructor builds the
 * context, which SetupSession and CleanupSessions share. SetupSession finds the user's ID by name
 * and stores the new session GUID in LinkGUID. Dispose releases the context once.
 */
using System;

using System.Data;
using System.Data.Entity;
using System.Linq;

using RENBEBEX.DAL;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class MPDesktopPassthroughRepository : IDisposable
    {
        #region Properties

        #region SQL
        private string Username { get; set; }
        private string Password { get; set; }

        private string ServerName { get; set; }
        private string ComputerName { get; set; }

        private MPEntities DbContext { get; set; }
        #endregion SQL

        #endregion Properties

        public Guid LinkGUID { get; set; }

        #region Constructor

        public MPDesktopPassthroughRepository(string _username, string _password, string _serverName, string _databaseName, string _computerName)
        {

            //set connection details to local variables
            Username = _username;
            Password = _password;
            ServerName = _serverName;
            ComputerName = _computerName;


            //create sql connection string for EF
            string sqlConnectionString = MPDatabase.CreateConnectionStringEF(_serverName, _databaseName, _username, _password, string.IsNullOrEmpty(_password));

            //setup data context to this server
            DbContext = new MPEntities(sqlConnectionString);
        }

        public Guid SetupSession()
        {
            // The first user whose sName equals Username supplies the ID; with no match,
            // FirstOrDefault yields null and reading lUserID throws.
            int userID = Convert.ToInt32(DbContext.tblUsers.Where(u => u.sName == Username).FirstOrDefault().lUserID);
            int SessionType = 5;

            // The first row the procedure returns gives the session GUID, kept in LinkGUID and
            // returned; an empty result throws the same way.
            LinkGUID = DbContext.sproc_PrinoNexLink_CreateUserSession(userID, (byte)SessionType, ComputerName).FirstOrDefault().Value;

            return LinkGUID;
        }

        #endregion
        public void CleanupSessions()
        {
            DbContext.sproc_PrinoNexLink_CleanSessions();
        }

        #region IDisposable
        private bool Disposed { get; set; }

        /// <summary>
        /// The context is disposed only on the first call; later calls just set Disposed again.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
                    DbContext.Dispose();
                }
            }
            Disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL
{
    /// <summary>
    /// Lists the configured gateway databases with their versions and passes connection-detail
    /// edits on to the gateway database class.
    /// </summary>
    public class DatabaseManager
    {
        /// <summary>
        /// Use this struct to return database information. Pure and simple struct. No methods
        /// </summary>
        public struct SystemSettingDatabase
        {
            /// <summary>
            /// Holds one gateway database row plus its data version. Because this is a struct, an
            /// item read from a returned list is a copy, so setting a property on it leaves the
            /// list entry unchanged.
            /// </summary>
            public int ID { get; set; }
            public string Description { get; set; }
            public string ServerName { get; set; }
            public string DatabaseName { get; set; }
            public string AdminEmail { get; set; }
            public string ConnectionOptions { get; set; }
            public DateTime? dtUpdate { get; set; }
            public Boolean? bDeleted { get; set; }
            // Extra properties from the other DB's
            public bool IsPlainText { get; set; }

            public string Username { get; set; }

            public string Password { get; set; }

            public bool IsWinAuth { get; set; }

            public double Version { get; set; }


        }


        /// <summary>
        /// Returns every database whose bDeleted is false or null, each with its version. The cache
        /// is cleared first, so each call reloads from the gateway.
        /// </summary>
        public List<SystemSettingDatabase> ListGatewayDatabases()
        {
            // Clears the cached databases before loading them again
            RENBEBEX.DAL.Gateway.GatewayDatabase.InvalidateDatabaseCache();

            using (var db = new EFGatewayContextBuilder().Build(""))
            {
                // A null bDeleted counts as not deleted, so those rows are kept.
                var DBs = db.usp_Database_Load()
                            .Where(x => x.bDeleted == false || x.bDeleted == null)
                            .ToList();

                var dataDatabaseRep = new DataDatabaseRepository();

                // Turn the List<usp_Database_Load_Result> into a List<SystemSettingDatabase>
                List<SystemSettingDatabase> retVal = new List<SystemSettingDatabase>();
                foreach (var d in DBs)
                {
                    // Version comes from a separate repository call for each database, so the
                    // number of calls grows with the number of rows.
                    var myDB = new SystemSettingDatabase
                        {
                            ID             = d.ID,
                            Description    = d.Description,
                            ServerName     = d.ServerName,
                            DatabaseName   = d.DatabaseName,
                            AdminEmail     = d.AdminEmail,
                            ConnectionOptions = d.ConnectionOptions,
                            dtUpdate       = d.dtUpdate,
                            bDeleted       = d.bDeleted,
                            IsPlainText    = d.IsPlainText,
                            Username       = d.Username,
                            Password       = d.Password,
                            IsWinAuth      = d.IsWinAuth,
                            Version        = dataDatabaseRep.GetDatabaseVersion(d.ID)
                        };
                    retVal.Add(myDB);
                }
                return retVal;
            }
        }//ListGatewayDatabases



        /// <summary>
        /// Use to edit a gateway database.
        /// </summary>
        /// <param name="DatabaseName"> Database name</param>
        /// <param name="Description"> Description</param>
        /// <param name="ServerName"> server Name</param>
        /// <param name="ID"> ID of the db to change</param>
        /// <param name="userName"> User name</param>
        /// <param name="password"> Password</param>
        /// <param name="isWinAuth"> Whether Windows authentication is used</param>
        public void UpdateDatabase(string DatabaseName, string Description, string ServerName, int ID, string userName, string password, bool isWinAuth)
        {
            // With Windows authentication, a null user name or password is stored as an empty
            // string. With other authentication, null is passed on unchanged.
            if (isWinAuth && password == null)
                password = "";
            if (isWinAuth && userName == null)
                userName = "";
            var sysSetting = new RENBEBEX.BOL.EF_Classes.GatewayDatabase();
            sysSetting.EditGatewayDatabaseName(DatabaseName, Description, ServerName, ID, userName, password, isWinAuth);
        }

    }
}

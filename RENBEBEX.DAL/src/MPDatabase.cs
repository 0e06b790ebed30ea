using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Configuration;

namespace RENBEBEX.DAL
{
    public static class MPDatabase
    {
        /// <summary>
        /// Always resolves the login from the stored record, because no user id is given and trust
        /// is not forced.
        /// </summary>
        public static string GetEntityFrameworkConnectionString(int p_iDatabaseID, IConfiguration configuration)
        {
            return CreateConnectionString(p_iDatabaseID, configuration, "", "", false);
        }

        /// <summary>
        /// This is writted specially for initiating EF.
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="strUserID"></param>
        /// <param name="strPassword"></param>
        /// <returns></returns>        
        public static string CreateConnectionStringEF(string serverName, string databaseName, string strUserID = "", string strPassword = "", bool IsWinAuth = false)
        {
            // Uses a fixed 30-second connect timeout.
            return CreateSqlConnectionString(serverName, databaseName, strUserID, strPassword, 30, IsWinAuth); 
        }

        /// <summary>
        /// This has 2 parameters: Username and Password
        /// Better to write 2 methods
        /// </summary>
        /// <returns></returns>
        public static string CreateConnectionString(int p_iDatabaseID, IConfiguration configuration, string strUserID = "", string strPassword = "", bool bForceTrusted = false)
        {
            var mDatabase = Gateway.GatewayDatabase.GetMP5Database(p_iDatabaseID, configuration);
            var strConnectionString = string.Empty;

            if (mDatabase != null)
            {
                //ForceTrusted used for logging, where we don't want to use the windows user and password
                if (!string.IsNullOrEmpty(strUserID))
                {
                    // IsWinAuth still comes from the record. If it is true, the explicit user id
                    // and password are ignored further down.
                    strConnectionString = CreateConnectionString(mDatabase.ServerName, mDatabase.DatabaseName, strUserID, strPassword, 30, mDatabase.IsWinAuth);
                }
                else if (bForceTrusted || string.IsNullOrEmpty(mDatabase.Username) || mDatabase.IsWinAuth)
                {
                    strConnectionString = CreateConnectionString(mDatabase.ServerName, mDatabase.DatabaseName, "", "", 30, mDatabase.IsWinAuth);
                }
                else
                {
                    strConnectionString = CreateConnectionString(mDatabase.ServerName, mDatabase.DatabaseName, mDatabase.Username, mDatabase.Password, 30, mDatabase.IsWinAuth);
                }
            }

            return strConnectionString;
        }

        /// <summary>
        /// This has 3 parameters: strUserID, strPassword and IsWinAuth
        /// Better to write 3 methods.
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="databaseName"></param>
        /// <param name="strUserID"></param>
        /// <param name="strPassword"></param>
        /// <param name="connectionTimeout"></param>
        /// <param name="IsWinAuth"></param>
        /// <returns></returns>
        public static string CreateConnectionString(string serverName, string databaseName, string strUserID = "", string strPassword = "", int connectionTimeout = 30, bool IsWinAuth = false)
        {
            return CreateSqlConnectionString(serverName, databaseName, strUserID, strPassword, connectionTimeout, IsWinAuth);
        }
        /// <summary>
        /// With Windows auth, UserID and Password are never set. Without it, they are set even when
        /// empty.
        /// </summary>
        public static string CreateSqlConnectionString(string serverName, string databaseName, string strUserID = "", string strPassword = "", int connectionTimeout = 30, bool IsWinAuth = false)
        {

            var sqlConnectionStringBuilder = new SqlConnectionStringBuilder
            {
                ConnectTimeout = connectionTimeout,
                DataSource = serverName,            // Data Source
                InitialCatalog = databaseName       // Initial Catalog
            };

            // Conditionally set the security rules
            if (!IsWinAuth)
            {
                sqlConnectionStringBuilder.UserID = strUserID;          // User ID
                sqlConnectionStringBuilder.Password = strPassword;      // Password
            }
            else
            {
                sqlConnectionStringBuilder.IntegratedSecurity = true;   // Integrated Security (Windows Authentication)
            }

            // Optional means the connection does not require encryption. This overrides the
            // builder's default, which is mandatory in current Microsoft.Data.SqlClient.
            sqlConnectionStringBuilder.Encrypt = SqlConnectionEncryptOption.Optional;      // Equivalent to Encrypt = False

            // Format the connection string
            return sqlConnectionStringBuilder.ToString();

        }


        /// <summary>
        /// Always passes the stored credentials. Unlike CreateConnectionString, there is no
        /// forced-trusted branch or caller override.
        /// </summary>
        public static string CreateNewSqlConnectionString(int databaseId, IConfiguration configuration)
        {
            var mDatabase = Gateway.GatewayDatabase.GetMP5Database(databaseId, configuration);
            var strConnectionString = string.Empty;
            if (mDatabase != null)
            {
                strConnectionString = CreateSqlConnectionString(mDatabase.ServerName, mDatabase.DatabaseName, mDatabase.Username, mDatabase.Password, 30, mDatabase.IsWinAuth);
            }
            return strConnectionString;
        }
    }

}

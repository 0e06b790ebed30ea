/*
 * Builds Entity Framework connection strings for two SQL Server databases, one whose model
 * resources are named MpModel and one named DAL.MPGateway. Each target has a SQL-login template
 * and a Windows-authentication template, and each wraps a SqlClient provider connection string in
 * its metadata resource paths. The gateway path can also start from a plain ADO.NET connection
 * string. It splits that string on ';', picks out server, database, authentication mode, user and
 * password by key, and passes them to the matching gateway builder. No state is kept between
 * calls.
 */
using System;
using System.Data.Entity;
using System.Linq;

namespace RENBEBEX.MPService.Common
{
    public static class ConnectionUtilities
    {
        /// <summary>
        /// gets a connection string to use DataDB. Builds it in Entity Framework conventions
        /// </summary>
        /// <returns></returns>
        public static string BuildDataDBConnectionStringForEntityFramework(string server, string database, bool isWinAuth, string username, string password)
        {
            string connectionString = "";

            if (isWinAuth)
            {
                connectionString = BuildDataDBWinAuthConnectionStringForEntityFramework(server, database);
            }
            else
            {
                connectionString = BuildDataDBConnectionStringForEntityFramework(server, database, username, password);
            }

            return connectionString;
        }

        /// <summary>
        /// gets a connection string to use DataDB. Builds it in Entity Framework conventions
        /// </summary>
        /// <returns></returns>
        private static string BuildDataDBConnectionStringForEntityFramework(string dataSource, string database, string user, string password)
        {
            return @"metadata=res://*/MpModel.csdl|res://*/MpModel.ssdl|res://*/MpModel.msl;provider=System.Data.SqlClient;provider connection string='data source=" + dataSource + ";initial catalog=" + database + ";persist security info=True;user id=" + user + ";password=" + password + ";MultipleActiveResultSets=True;App=EntityFramework';";
        }

        public static string BuildDataDBWinAuthConnectionStringForEntityFramework(string dataSource, string database)
        {
            // Uses the same template as the SQL-login form but with Trusted_Connection=True. In
            // this verbatim literal each doubled quote becomes one quote character in the output.
            return @"metadata=res://*/MpModel.csdl|res://*/MpModel.ssdl|res://*/MpModel.msl;provider=System.Data.SqlClient;provider connection string='data source=" + dataSource + @";initial catalog=" + database + @";persist security info=True;Trusted_Connection=True;user id="";password="";MultipleActiveResultSets=True;App=EntityFramework';";
        }

        public static string BuildGatewayConnectionStringForEntityFramework(string connectionString)
        {
            // A value starting with "name=" is a named connection reference and is returned as is.
            // Input shorter than five characters makes Substring throw
            // ArgumentOutOfRangeException.
            if (connectionString.Substring(0, 5) == "name=")
            {
                return connectionString;
            }

            string[] properties = connectionString.Split(';');

            string server = "";
            string database = "";
            string username = "";
            string password = "";
            bool winAuth = false;

            foreach (string property in properties)
            {
                // A limit of 2 keeps any later '=' inside the value, so "Password=a=b" yields
                // "a=b". An empty segment, such as the one after a trailing ';', gives the key "",
                // which matches no check. A matching key with no '=' leaves a single element, and
                // reading keyValue[1] then throws IndexOutOfRangeException.
                string[] keyValue = property.Split(new char[] { '=' }, 2);

                // Keys match case-insensitively by substring, and if several segments match, the
                // last one wins. Example: "Server=db1;Database=mp;User Id=sa;Password=x" gives
                // server db1, database mp, user sa, password x and winAuth false.
                if (keyValue[0].ToLower().Contains("data source"))
                {
                    server = keyValue[1].Trim();
                }
                else if (keyValue[0].ToLower().Contains("server"))
                {
                    server = keyValue[1].Trim();
                }

                if (keyValue[0].ToLower().Contains("initial catalog"))
                {
                    database = keyValue[1].Trim();
                }
                else if (keyValue[0].ToLower().Contains("database"))
                {
                    database = keyValue[1].Trim();
                }

                if (keyValue[0].ToLower().Contains("trusted_connection") || keyValue[0].ToLower().Contains("integrated security"))
                {
                    string authValue = keyValue[1].Trim();
                    // "SSPI" and "yes" count as true and "no" as false. Any other value goes through
                    // Convert.ToBoolean, which accepts only "true" or "false" in any case and throws
                    // FormatException for other values.
                    winAuth = authValue.Equals("sspi", StringComparison.OrdinalIgnoreCase) || authValue.Equals("yes", StringComparison.OrdinalIgnoreCase) || (!authValue.Equals("no", StringComparison.OrdinalIgnoreCase) && Convert.ToBoolean(authValue));
                }

                if (keyValue[0].ToLower().Contains("user id"))
                {
                    username = keyValue[1].Trim();
                }

                if (keyValue[0].ToLower().Contains("password"))
                {
                    password = keyValue[1].Trim();
                }
            }

            string connStr = connectionString;
            // Keys that are absent leave their values as "", and they go into the template that
            // way.
            if (winAuth)
            {
                connStr = BuildGatewayWinAuthConnectionStringForEntityFramework(server, database);
            }
            else
            {
                connStr = BuildGatewayConnectionStringForEntityFramework(server, database, username, password);
            }
            return connStr;
        }

        /// <summary>
        /// gets a connection string to use the gateway database. Builds it in Entity Framework conventions
        /// </summary>
        /// <returns></returns>
        public static string BuildGatewayConnectionStringForEntityFramework(string dataSource, string database, string user, string password)
        {
            return @"metadata=res://*/DAL.MPGateway.csdl|res://*/DAL.MPGateway.ssdl|res://*/DAL.MPGateway.msl;provider=System.Data.SqlClient;provider connection string='data source=" + dataSource + ";initial catalog=" + database + ";persist security info=True;user id=" + user + ";password=" + password + ";MultipleActiveResultSets=True;App=EntityFramework';";
        }

        public static string BuildGatewayWinAuthConnectionStringForEntityFramework(string dataSource, string database)
        {
            return @"metadata=res://*/DAL.MPGateway.csdl|res://*/DAL.MPGateway.ssdl|res://*/DAL.MPGateway.msl;provider=System.Data.SqlClient;provider connection string='data source=" + dataSource + @";initial catalog=" + database + @";persist security info=True;Trusted_Connection=True;user id="";password="";MultipleActiveResultSets=True;App=EntityFramework';";
        }
    }
}

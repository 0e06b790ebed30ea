/*
 * Reads the gateway's database list into a DataSet by running a stored procedure over a plain SQL
 * connection. It also has private helpers that build an Entity Framework connection string for the
 * gateway model. The one-argument helper pulls server, database, user and password out of an
 * ordinary connection string and passes them to the four-argument helper.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace MPServiceCommon
{
    /// <summary>
    /// Lists the databases registered in a central gateway, and builds Entity Framework connection
    /// strings for the gateway model.
    /// </summary>
    // IGatewayDatabaseRepository (ServiceInterfaces.cs) is left out of the build with the EF6 gateway model.
    public class GatewayDatabaseRepository
    {
        #region EFConnectionStrings
        private string BuildConnectionStringForEntityFramework(string dataSource, string database, string user, string password)
        {
            // Values are spliced in as given. The provider connection string sits in single quotes
            // inside the outer string, next to the metadata resource names of the MPGateway model.
            return "metadata=res://*/DAL.MPGateway.csdl|res://*/DAL.MPGateway.ssdl|res://*/DAL.MPGateway.msl;provider=System.Data.SqlClient;provider connection string='data source=" + dataSource + ";initial catalog=" + database + ";persist security info=True;user id=" + user + ";password=" + password + ";MultipleActiveResultSets=True;App=EntityFramework';";
        }

        private string BuildConnectionStringForEntityFramework(string connectionString)
        {
            // Splits on ';' and each element on '='. Keys are matched by case-sensitive substring
            // and values are trimmed, so "Server=sql01; Database=Gw" gives dataSource "sql01" and
            // database "Gw". A key that never appears leaves its value as an empty string.
            string[] connectionStringElements = connectionString.Split(';');

            string dataSource = "";
            string database = "";
            string user = "";
            string password = "";

            foreach (string connectionStringElement in connectionStringElements)
            {
                string[] connectionStringProperty = connectionStringElement.Split('=');

                if (connectionStringProperty[0].Contains("Server"))
                    dataSource = connectionStringProperty[1].Trim();

                if (connectionStringProperty[0].Contains("Database"))
                    database = connectionStringProperty[1].Trim();

                if (connectionStringProperty[0].Contains("User id"))
                    user = connectionStringProperty[1].Trim();

                if (connectionStringProperty[0].Contains("Password"))
                    password = connectionStringProperty[1].Trim();
            }

            return BuildConnectionStringForEntityFramework(dataSource, database, user, password);
        }
        #endregion

        /// <summary>
        /// The text command runs on the given connection, and Fill opens and closes it when it
        /// starts closed. The rows land in a table named "tblDatabase".
        /// </summary>
        public DataSet GetListOfDatabasesInGateway(string gatewayConnectionString)
        {
            DataSet dsGatewayDatabases = new DataSet();

            SqlConnection conn = new SqlConnection(gatewayConnectionString);
            SqlDataAdapter da = new SqlDataAdapter("exec usp_database_load", conn);

            da.Fill(dsGatewayDatabases, "tblDatabase");

            return dsGatewayDatabases;
        }
    }
}

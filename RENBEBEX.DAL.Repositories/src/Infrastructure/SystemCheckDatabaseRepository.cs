/*
 * Tests connections to the gateway and data databases by opening a connection and searching
 * sys.objects for the user table that marks each kind, aspNetUsers or tblData. Both public methods
 * hand their query to CheckConnection. It builds the connection string from DatabaseDetails, runs
 * the query and turns the outcome into a CheckState. The status is green when the table exists,
 * yellow when it is absent and red when opening the connection or running the query fails.
 */
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Infrastructure;
using Microsoft.Data.SqlClient;
using System;
using System.Globalization;

namespace RENBEBEX.DAL.Repositories.Infrastructure
{
    [RegisterInService]
    public class SystemCheckDatabaseRepository : ISystemCheckDatabaseRepository
    {
        public CheckState CheckGatewayDatabaseConnection(DatabaseDetails details)
        {
            // Type U limits the match to user tables, so a view or other object with the same name
            // does not count.
            return CheckConnection(details, "SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'aspNetUsers') AND type in (N'U')");
        }

        public CheckState CheckDataDatabaseConnection(DatabaseDetails details)
        {
            return CheckConnection(details, "SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'tblData') AND type in (N'U')");
        }

        private CheckState CheckConnection(DatabaseDetails details, string commandText)
        {
            var state = new CheckState();
            var connectionString = string.Empty;
            // Windows authentication sends empty credentials with the flag set, and otherwise the
            // stored username and password are used.
            if (details.IsWinAuth)
            {
                connectionString = MPDatabase.CreateConnectionString(details.Server, details.Database,
                                    string.Empty, string.Empty, 30, true);
            }
            else
            {
                connectionString = MPDatabase.CreateConnectionString(details.Server, details.Database,
                                    details.Username, details.Password, 30, false); 
            }

            // The connection is created outside the try so that the finally block can reach it.
            SqlConnection connection = new SqlConnection(connectionString);
            
            try
            {
                connection.Open();
                var command = new SqlCommand();
                command.Connection = connection;
                command.CommandText = commandText;

                using (var currentCommand = command)
                {
                    var result = currentCommand.ExecuteReader();
                    // Any row means the marker table exists in this database.
                    if (result.HasRows)
                    {
                        result.Read();
                        state.Status = StatusColour.Green;
                        state.Details = string.Format(CultureInfo.InvariantCulture, "Connected to database {0} OK", details.DisplayName);
                    }
                    else
                    {
                        state.Status = StatusColour.Yellow;
                        state.Details = string.Format(CultureInfo.InvariantCulture, "Connected to database {0} but database is NOT a MonitorPro database", details.DisplayName);
                    }
                }
            }
            catch (Exception error)
            {
                // Details holds the guidance shown to the user, while ErrorMessage keeps the
                // exception's own text.
                state.Details = string.Format(CultureInfo.InvariantCulture, "Unable to connect to database {0}. Check the server and database name details are correct via the database setup page.", details.DisplayName);
                state.Status = StatusColour.Red;
                state.ErrorMessage = error.Message;
            }
            finally
            {
                // This runs on both success and failure, and Close does nothing on a connection
                // that never opened.
                connection.Close();
            }

            return state;
        }
    }
}

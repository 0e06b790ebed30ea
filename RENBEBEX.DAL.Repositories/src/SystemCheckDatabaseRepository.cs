/*
 * Reports whether a database can be reached and holds the expected data table, as a CheckState
 * with a traffic-light status and a message. It builds a connection string from the supplied
 * details, opens the connection and looks up a user table named tblData in sys.objects; Green
 * means the table was found, Yellow means the connection worked but the table was not there, and
 * Red means an exception was thrown along the way.
 */
using Microsoft.Data.SqlClient;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using System;
using System.Globalization;
using RENBEBEX.BOL.Domain.Databases;

namespace RENBEBEX.DAL.Repositories
{
    public class SystemCheckDatabaseRepository : ISystemCheckDatabaseRepository
    {
        public CheckState CheckConnection(DatabaseDetails details)
        {
            CheckState result = new CheckState();
            var connString = string.Empty;

            // With Windows authentication, empty user name and password go in with true as the
            // last argument; otherwise the stored credentials go in with false.
            if (details.IsWinAuth)
            {
                connString = MPDatabase.CreateConnectionString(details.Server, details.Database, string.Empty, string.Empty, 30, true);
            }
            else
            {
                connString = MPDatabase.CreateConnectionString(details.Server, details.Database, details.Username, details.Password, 30, false);
            }

            using (SqlConnection conn = new SqlConnection(connString))
            {
                try
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand())
                    {
                        cmd.Connection = conn;
                        cmd.CommandText = @"SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[tblData]') AND type in (N'U')";
                        var reader = cmd.ExecuteReader();
                        if (reader.HasRows)
                        {
                            reader.Read();
                            result.Status = StatusColour.Green;
                            result.Details = string.Format(CultureInfo.InvariantCulture, "Connected to database {0} OK", details.DisplayName);
                        }
                        else
                        {
                            result.Status = StatusColour.Yellow;
                            result.Details = string.Format(CultureInfo.InvariantCulture, "Connected to database {0} but database is NOT a MonitorPro database", details.DisplayName);
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception, whether from opening the connection or from running the
                    // query, ends up here as Red; the exception text itself is not put into
                    // Details.
                    result.Details = string.Format(CultureInfo.InvariantCulture, "Unable to connect to database {0}. Check the server and database name details are correct via the database setup page.", details.DisplayName);
                    result.Status = StatusColour.Red;
                }
                finally
                {
                    conn.Close();
                }

            }

            return result;
        }
    }


}

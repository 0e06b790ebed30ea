using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway.Repositories.Dashboards
{
    /// <summary>
    /// Runs the stored procedure named in the configuration and returns each row as strings.
    /// </summary>
    public class DashboardListWidgetRepository : BaseRepository, IDashboardListWidgetRepository
    {
        public DashboardListWidgetRepository(Lazy<GatewayContext> lazyContext)
            : base(lazyContext)
        {
        }

        /// <summary>
        /// Reads only the first Columns.Count fields of each row, by position. A procedure that
        /// returns fewer fields throws on read. Any extra fields are ignored.
        /// </summary>
        public Task<IEnumerable<IEnumerable<string>>> GetAsync(ListWidgetConfiguration configuration)
        {
            return AsyncHelper.Async<IEnumerable<IEnumerable<string>>>(() =>
            {
                var output = new List<IEnumerable<string>>();

                // Get the connection string.
                using (var conn = new SqlConnection(Context.Database.GetConnectionString()))
                {
                    // The connection comes from the context's connection string, so the procedure
                    // runs outside the context's own connection and any transaction it has.
                    conn.Open();

                    // Execute the stored proc.
                    using (var command = new SqlCommand(configuration.StoredProc, conn))
                    {
                        command.CommandType = CommandType.StoredProcedure;

                        using (var reader = command.ExecuteReader())
                        {
                            // Get how many values we should read.
                            var count = configuration.Columns.Count;

                            // Save the culture as a variable so we aren't looping and looking it up 
                            // for each row returned.
                            var culture = Thread.CurrentThread.CurrentUICulture;

                            // Keep reading while there are results to return.
                            while (reader.Read())
                            {
                                // Declare the collection of values.
                                var columns = new List<string>();

                                // Loop through all the columns we want to return.
                                for (var i = 0; i < count; i++)
                                {
                                    // Declare the value.
                                    var value = string.Empty;

                                    // If the value is not null, convert to a string using the front end culture.
                                    if (reader[i] != DBNull.Value)
                                    {
                                        // Numbers and dates are formatted in the UI culture. For
                                        // example, 1234.5 becomes "1234,5" under a culture that
                                        // uses a comma for decimals.
                                        value = Convert.ToString(reader[i], culture);
                                    }

                                    // Add the value to the list.
                                    columns.Add(value);
                                }

                                // A row whose values are all NULL still adds a list of empty
                                // strings.
                                output.Add(columns);
                            }

                            return output;
                        }
                    }
                }
            });
        }
    }
}

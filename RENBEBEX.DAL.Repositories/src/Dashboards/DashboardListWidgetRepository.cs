/*
 * Runs the stored procedure named in a list widget's configuration and returns its rows as lists
 * of display strings. GetAsync opens its own SqlConnection from the EF context's connection string
 * and reads every row into memory, so the whole result is built before the connection closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.Dashboards;

public class DashboardListWidgetRepository : BaseRepository, IDashboardListWidgetRepository
{
    public DashboardListWidgetRepository(Lazy<DataDBContext> lazyContext)
        : base(lazyContext)
    {
    }

    public Task<IEnumerable<IEnumerable<string>>> GetAsync(ListWidgetConfiguration configuration)
    {
        return AsyncHelper.Async<IEnumerable<IEnumerable<string>>>(() =>
        {
            var results = new List<IEnumerable<string>>();
            using (var c = new SqlConnection(Context.Database.GetConnectionString()))
            {
                c.Open();
                // No parameters are added, so the named procedure must run without arguments.
                using (var d = new SqlCommand(configuration.StoredProc, c) { CommandType = CommandType.StoredProcedure })
                using (var reader = d.ExecuteReader())
                {
                    // Each row is read by position, and only the first Columns.Count fields are
                    // used; extra fields are ignored, and the procedure must return at least that
                    // many.
                    int resultColumns = configuration.Columns.Count;
                    var culture = Thread.CurrentThread.CurrentUICulture;
                    while (reader.Read())
                    {
                        var list = new List<string>();
                        for (int i = 0; i < resultColumns; i++)
                        {
                            var value = string.Empty;
                            // NULL becomes an empty string; other values are formatted in the
                            // current UI culture, so 1234.5 reads "1234,5" under de-DE.
                            if (reader[i] != DBNull.Value)
                            {
                                value = Convert.ToString(reader[i], culture);
                            }

                            list.Add(value);
                        }

                        results.Add(list);
                    }

                    return results;
                }
            }
        });
    }
}

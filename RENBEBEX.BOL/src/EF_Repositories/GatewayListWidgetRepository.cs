/*
 * Runs a list widget's stored procedure directly over ADO.NET, on a separate connection opened
 * with the gateway context's connection string. Each result row becomes a ListWidgetDataRow of
 * string columns. All rows are buffered into a list before the connection closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;
using RENBEBEX.BOL.Interfaces;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class GatewayListWidgetRepository : BaseGatewayRepository, IGetEntities<ListWidgetConfiguration, ListWidgetDataRow>
    {
        public IEnumerable<ListWidgetDataRow> GetList(ListWidgetConfiguration key)
        {
            var results = new List<ListWidgetDataRow>();
            using (var cn = new SqlConnection(Gateway.Database.GetConnectionString()))
            {
                cn.Open();
                using (var cmd = new SqlCommand(key.StoredProc, cn)
                    {CommandType = CommandType.StoredProcedure})
                {
                    using (var rd = cmd.ExecuteReader())
                    {
                        // Reads fields by ordinal, and only as many as the configuration has
                        // columns; extra result columns are ignored, and fewer would make rd[i]
                        // throw.
                        var count = key.Columns.Count;
                        while (rd.Read())
                        {
                            var listWidgetDataRow = new ListWidgetDataRow();

                            for (var i = 0; i < count; i++)
                            {
                                var column = new ListWidgetDataColumn();
                                // SQL NULL becomes a null value instead of a string.
                                if (rd[i] == DBNull.Value)
                                {
                                    column.Value = null;
                                }
                                else
                                {
                                    // Invariant culture keeps formatting independent of the thread
                                    // culture, so a decimal 1.5 becomes "1.5" and never "1,5".
                                    column.Value = Convert.ToString(rd[i], System.Globalization.CultureInfo.InvariantCulture);
                                }
                                listWidgetDataRow.Columns.Add(column);
                            }

                            results.Add(listWidgetDataRow);
                        }
                    }
                }
            }

            return results;
        }
    }
}

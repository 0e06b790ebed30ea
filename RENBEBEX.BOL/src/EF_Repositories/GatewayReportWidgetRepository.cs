/*
 * Uses the same reading loop as the list widget repository, but takes the stored procedure name
 * and parameters from the report configuration. Rows are ReportWidgetDataRow objects holding
 * ListWidgetDataColumn values. Nested using blocks dispose the reader, command and connection once
 * all rows are buffered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using RENBEBEX.BOL.Interfaces;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class GatewayReportWidgetRepository : BaseGatewayRepository,
        IGetEntitiesWithParameters<ReportWidgetConfiguration, ReportWidgetDataRow>
    {
        public IEnumerable<ReportWidgetDataRow> GetList(ReportWidgetConfiguration key, int id)
        {
            var results = new List<ReportWidgetDataRow>();
            using (var cn = new SqlConnection(Gateway.Database.GetConnectionString()))
            {
                cn.Open();
                using (var cmd = new SqlCommand(key.StoredProc.Name, cn)
                    {CommandType = CommandType.StoredProcedure})
                {
                    // Every declared parameter receives the same id: with params ClientId and
                    // SiteId and id 7, the call sends @ClientId = 7 and @SiteId = 7. AddWithValue
                    // infers the SQL type from the int.
                    foreach (var param in key.StoredProc.Params)
                    {
                        cmd.Parameters.AddWithValue("@" + param.Name, id);
                    }

                    using (var rd = cmd.ExecuteReader())
                    {
                        // Only the first key.Columns.Count fields are read; NULLs stay null, and
                        // other values become invariant-culture strings.
                        var count = key.Columns.Count;
                        while (rd.Read())
                        {
                            var listWidgetDataRow = new ReportWidgetDataRow();

                            for (var i = 0; i < count; i++)
                            {
                                var column = new ListWidgetDataColumn();
                                if (rd[i] == DBNull.Value)
                                {
                                    column.Value = null;
                                }
                                else
                                {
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

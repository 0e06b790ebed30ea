/*
 * Runs a report widget's stored procedure for one record id and returns each result row as a list
 * of string values. Every configured parameter name is bound to that same id, so a procedure with
 * @a and @b called with id 7 gets 7 for both. All rows are read before the connection closes at
 * the end of the call.
 */
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;
using RENBEBEX.BOL.Interfaces;
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using System.Data;
using Microsoft.EntityFrameworkCore;
using System.Globalization;
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class DataReportWidgetRepository : baseMP5DBRepository, IGetEntitiesWithParameters<ReportWidgetConfiguration, ReportWidgetDataRow>
    {
        public IEnumerable<ReportWidgetDataRow> GetList(ReportWidgetConfiguration key, int id)
        {
            List<ReportWidgetDataRow> dataRows = new List<ReportWidgetDataRow>();
            using (var conn = new SqlConnection(MP5DB.Database.GetConnectionString()))
            {
                conn.Open();
                using (var command = new SqlCommand(key.StoredProc.Name, conn))
                {
                    // The name is run as a stored procedure, unlike the list widget reader, so the
                    // parameters added below are passed by name.
                    command.CommandType = CommandType.StoredProcedure;
                    foreach (ReportWidgetStoredProcedureParameters parameter in key.StoredProc.Params)
                    {
                        command.Parameters.AddWithValue("@" + parameter.Name, id);
                    }
                    using (var reader = command.ExecuteReader())
                    {
                        // Reads only as many fields as the configuration lists. Extra fields are
                        // ignored, and a result with fewer fields than that makes the indexer
                        // throw.
                        int columns = key.Columns.Count;
                        while (reader.Read())
                        {
                            var dataRow = new ReportWidgetDataRow();
                            for (int col = 0; col < columns; col++)
                            {
                                var dataColumn = new ListWidgetDataColumn();
                                // DBNull becomes null, and other values use invariant formatting
                                // in the same way as the list widget repository.
                                if (reader[col] == DBNull.Value)
                                {
                                    dataColumn.Value = null;
                                }
                                else
                                {
                                    dataColumn.Value = Convert.ToString(reader[col], CultureInfo.InvariantCulture);
                                }

                                dataRow.Columns.Add(dataColumn);
                            }

                            dataRows.Add(dataRow);
                        }
                    }
                }
            }

            return dataRows;
        }
    }

}

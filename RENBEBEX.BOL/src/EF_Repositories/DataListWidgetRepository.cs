/*
 * Runs the command text set on a list widget and turns every result row into a row of string
 * values. All rows are read into memory on a connection that is opened and closed within the call.
 */
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;
using RENBEBEX.BOL.Interfaces;
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Globalization;
using RENBEBEX.BOL.Interfaces.Repositories.Data;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class DataListWidgetRepository : baseMP5DBRepository, IGetEntities<ListWidgetConfiguration, ListWidgetDataRow>
    {
        public IEnumerable<ListWidgetDataRow> GetList(ListWidgetConfiguration key)
        {
            List<ListWidgetDataRow> dataRows = new List<ListWidgetDataRow>();
            using (var conn = new SqlConnection(MP5DB.Database.GetConnectionString()))
            {
                conn.Open();
                // No CommandType is set, so key.StoredProc is sent as plain command text with no
                // parameters.
                using (var command = new SqlCommand(key.StoredProc, conn))
                using (var reader = command.ExecuteReader())
                {
                    // Only the first Columns.Count fields of each row are read. Extra fields are
                    // ignored, and a result with fewer fields than configured makes reader[col]
                    // throw.
                    int columns = key.Columns.Count;
                    while (reader.Read())
                    {
                        var dataRow = new ListWidgetDataRow();
                        for (int col = 0; col < columns; col++)
                        {
                            var dataColumn = new ListWidgetDataColumn();
                            // A database null becomes null and not an empty string. Other values
                            // are formatted with the invariant culture, so 1.5 stays "1.5"
                            // whatever the server's locale.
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

            return dataRows;
        }
    }

}
